// Stand-in for DevExpress.XtraCharts.AxisXBase (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class AxisXBase : Axis2D
    {

    }
}
