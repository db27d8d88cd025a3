// Stand-in for DevExpress.XtraReports.UI.BandCollection (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    public class BandCollection : System.Collections.Generic.List<Band>
    {
    }
}
