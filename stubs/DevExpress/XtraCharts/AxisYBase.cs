// Stand-in for DevExpress.XtraCharts.AxisYBase (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class AxisYBase : Axis2D
    {

    }
}
