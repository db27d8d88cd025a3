// Stand-in for DevExpress.XtraCharts.PaneLayoutDirection (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public enum PaneLayoutDirection
    {
        Vertical,
        Horizontal
    }
}
