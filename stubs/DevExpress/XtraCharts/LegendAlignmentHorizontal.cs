// Stand-in for DevExpress.XtraCharts.LegendAlignmentHorizontal (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public enum LegendAlignmentHorizontal
    {
        LeftOutside,
        Center,
        Right,
        RightOutside
    }
}
