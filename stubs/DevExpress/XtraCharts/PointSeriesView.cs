// Stand-in for DevExpress.XtraCharts.PointSeriesView (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    /// <summary>Draws each point as a marker.</summary>
    public class PointSeriesView : XYDiagramSeriesViewBase
    {
        public SimpleMarker PointMarkerOptions { get; } = new SimpleMarker();
    }
}
