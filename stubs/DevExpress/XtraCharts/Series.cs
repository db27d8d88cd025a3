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
            // SeriesPointsSortingKey has only Argument: a stable sort by argument, so equal keys keep their input order.
            if (SeriesPointsSorting == SortingMode.Ascending)
                list = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderBy(list, p => ChartRenderer.ToNumber(p.Argument)));
            return list;
        }
    }
}
