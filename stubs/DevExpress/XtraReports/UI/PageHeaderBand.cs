// Stand-in for DevExpress.XtraReports.UI.PageHeaderBand (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    /// <summary>Printed at the top of the content area of every page.</summary>
    public class PageHeaderBand : Band
    {
    }
}
