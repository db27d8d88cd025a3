// Stand-in for DevExpress.XtraReports.UI.PageFooterBand (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    /// <summary>Printed at the bottom of the content area of every page.</summary>
    public class PageFooterBand : Band
    {
    }
}
