// Stand-in for DevExpress.XtraCharts.LegendDirection (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public enum LegendDirection
    {
        TopToBottom,
        BottomToTop,
        LeftToRight
    }
}
