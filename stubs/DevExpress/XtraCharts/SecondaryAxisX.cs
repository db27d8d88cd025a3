// Stand-in for DevExpress.XtraCharts.SecondaryAxisX (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class SecondaryAxisX : AxisXBase
    {

    }
}
