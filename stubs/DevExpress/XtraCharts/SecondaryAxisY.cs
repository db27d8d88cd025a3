// Stand-in for DevExpress.XtraCharts.SecondaryAxisY (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class SecondaryAxisY : AxisYBase
    {

    }
}
