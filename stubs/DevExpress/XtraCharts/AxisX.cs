// Stand-in for DevExpress.XtraCharts.AxisX (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class AxisX : AxisXBase
    {

    }
}
