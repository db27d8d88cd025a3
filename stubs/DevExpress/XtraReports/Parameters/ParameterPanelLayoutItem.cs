// Stand-in for DevExpress.XtraReports.Parameters.ParameterPanelLayoutItem (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.Parameters
{
    /// <summary>An entry of the parameter panel layout.</summary>
    public class ParameterPanelLayoutItem
    {

    }
}
