// Stand-in for DevExpress.XtraReports.UI.DetailBand (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    /// <summary>Printed once for each data row.</summary>
    public class DetailBand : Band
    {
    }
}
