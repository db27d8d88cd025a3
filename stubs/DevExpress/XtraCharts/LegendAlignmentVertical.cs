// Stand-in for DevExpress.XtraCharts.LegendAlignmentVertical (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public enum LegendAlignmentVertical
    {
        TopOutside,
        Top
    }
}
