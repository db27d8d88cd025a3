// Stand-in for DevExpress.XtraCharts.AxisY (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class AxisY : AxisYBase
    {

    }
}
