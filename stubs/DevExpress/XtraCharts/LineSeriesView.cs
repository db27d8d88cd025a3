// Stand-in for DevExpress.XtraCharts.LineSeriesView (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    /// <summary>Joins the points by a line.</summary>
    public class LineSeriesView : XYDiagramSeriesViewBase
    {
        public DevExpress.Utils.DefaultBoolean MarkerVisibility { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
        public SimpleMarker LineMarkerOptions { get; } = new SimpleMarker();
        public LineStyle LineStyle { get; } = new LineStyle();
    }
}
