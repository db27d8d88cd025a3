// Stand-in for DevExpress.XtraReports.UI.GroupFooterBand (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    /// <summary>Printed after the last row of each group of the same Level.</summary>
    public class GroupFooterBand : GroupBand
    {
    }
}
