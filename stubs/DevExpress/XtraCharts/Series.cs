// Stand-in for DevExpress.XtraCharts.Series (DevExpress reporting suite, not served).
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    /// <summary>A named series of (argument, value) points, given directly or read from DataSource by member names.</summary>
    public class Series : ISupportInitialize
    {
        public string Name { get; set; }
        public int SeriesID { get; set; }
        public SeriesViewBase View { get; set; } = new LineSeriesView();
        public DefaultBoolean LabelsVisibility { get; set; }
        public ScaleType ArgumentScaleType { get; set; } = ScaleType.Auto;
        public ScaleType ValueScaleType { get; set; } = ScaleType.Numerical;
        public SeriesPointKey SeriesPointsSortingKey { get; set; }
        public SortingMode SeriesPointsSorting { get; set; }
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
        public string ArgumentDataMember { get; set; }
        public string ValueDataMembersSerializable { get; set; }
        public object DataSource { get; set; }
        public bool Visible { get; set; } = true;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The points to draw: Points, or else one per DataSource item, sorted as SeriesPointsSorting asks.</summary>
        internal List<SeriesPoint> GetPoints()
        {
            var list = new List<SeriesPoint>(Points);
            if (list.Count == 0 && DataSource is System.Collections.IEnumerable items && DataSource is not string)
                foreach (var item in items)
                {
                    var value = DevExpress.XtraReports.UI.XtraReport.GetMember(item, ValueDataMembersSerializable);
                    if (value == null) continue;
                    list.Add(new SeriesPoint(DevExpress.XtraReports.UI.XtraReport.GetMember(item, ArgumentDataMember), System.Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture)));
                }
            if (SeriesPointsSorting != SortingMode.None)
            {
                System.Comparison<SeriesPoint> byKey = SeriesPointsSortingKey == SeriesPointKey.Argument
                    ? (a, b) => ChartRenderer.ToNumber(a.Argument).CompareTo(ChartRenderer.ToNumber(b.Argument))
                    : (a, b) => a.Values[0].CompareTo(b.Values[0]);
                var sorted = new List<SeriesPoint>(list);
                // A stable sort, so equal keys keep their input order.
                list = System.Linq.Enumerable.ToList(SeriesPointsSorting == SortingMode.Ascending
                    ? System.Linq.Enumerable.OrderBy(sorted, p => p, Comparer<SeriesPoint>.Create(byKey))
                    : System.Linq.Enumerable.OrderByDescending(sorted, p => p, Comparer<SeriesPoint>.Create(byKey)));
            }
            return list;
        }
    }
}
