// Stand-in for DevExpress.XtraCharts.FillMode (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public enum FillMode
    {
        Empty,
        Solid,
        Hatch
    }
}
