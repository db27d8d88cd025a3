// Stand-in for DevExpress.XtraCharts.XYDiagramSeriesViewBase (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class XYDiagramSeriesViewBase : SeriesViewBase
    {
        /// <summary>
        /// Every secondary axis draws against the first one.
        /// </summary>
        public AxisXBase AxisX { get; set; }
        public AxisYBase AxisY { get; set; }
        public string AxisXName { get; set; }
        public string AxisYName { get; set; }
        public SeriesAggregateFunction AggregateFunction { get; set; }
        public Shadow Shadow { get; } = new Shadow();
    }
}
