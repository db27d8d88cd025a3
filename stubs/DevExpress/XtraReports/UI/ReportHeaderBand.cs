// Stand-in for DevExpress.XtraReports.UI.ReportHeaderBand (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    /// <summary>Printed once before all data.</summary>
    public class ReportHeaderBand : Band
    {
    }
}
