// Stand-in for DevExpress.XtraCharts.ScatterLineSeriesView (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    /// <summary>A line joining points in the order they are sorted.</summary>
    public class ScatterLineSeriesView : LineSeriesView
    {

    }
}
