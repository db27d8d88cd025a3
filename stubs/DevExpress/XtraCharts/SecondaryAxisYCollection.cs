// Stand-in for DevExpress.XtraCharts.SecondaryAxisYCollection (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class SecondaryAxisYCollection : System.Collections.Generic.List<SecondaryAxisY>
    {
    }
}
