// Stand-in for DevExpress.XtraReports.Parameters.ParameterPanelLayoutItemCollection (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.Parameters
{
    public class ParameterPanelLayoutItemCollection : System.Collections.Generic.List<ParameterPanelLayoutItem>
    {
    }
}
