// Stand-in for DevExpress.XtraReports.UI.BeforePrintEventHandler (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    /// <summary>Raised before a report, band or control prints; setting Cancel skips it.</summary>
    public delegate void BeforePrintEventHandler(object sender, System.ComponentModel.CancelEventArgs e);
}
