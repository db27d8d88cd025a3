// Stand-in for DevExpress.XtraReports.UI.TopMarginBand (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    /// <summary>Printed in the top margin of every page.</summary>
    public class TopMarginBand : Band
    {
    }
}
