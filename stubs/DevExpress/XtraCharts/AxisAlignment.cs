// Stand-in for DevExpress.XtraCharts.AxisAlignment (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public enum AxisAlignment
    {
        Near
    }
}
