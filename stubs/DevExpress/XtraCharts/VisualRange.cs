// Stand-in for DevExpress.XtraCharts.VisualRange (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class VisualRange : RangeBase
    {

    }
}
