// Stand-in for DevExpress.XtraReports.UI.BottomMarginBand (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    /// <summary>Printed in the bottom margin of every page.</summary>
    public class BottomMarginBand : Band
    {
    }
}
