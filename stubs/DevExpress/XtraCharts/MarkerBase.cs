// Stand-in for DevExpress.XtraCharts.MarkerBase (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class MarkerBase
    {
        public MarkerKind Kind { get; set; } = MarkerKind.Square;
        public int Size { get; set; } = 8;
    }
}
