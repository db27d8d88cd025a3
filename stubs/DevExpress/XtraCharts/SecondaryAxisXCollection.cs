// Stand-in for DevExpress.XtraCharts.SecondaryAxisXCollection (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class SecondaryAxisXCollection : System.Collections.Generic.List<SecondaryAxisX>
    {
    }
}
