// Stand-in for DevExpress.XtraCharts.DashStyle (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public enum DashStyle
    {
        Empty,
        Solid,
        Dash
    }
}
