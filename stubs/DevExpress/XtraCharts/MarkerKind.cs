// Stand-in for DevExpress.XtraCharts.MarkerKind (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public enum MarkerKind
    {
        Square,
        Diamond,
        Triangle,
        InvertedTriangle,
        Circle,
        Star
    }
}
