// Stand-in for DevExpress.XtraCharts.WholeRange (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class WholeRange : RangeBase
    {

    }
}
