// Stand-in for DevExpress.XtraReports.UI.XRControlCollection (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    public class XRControlCollection : System.Collections.Generic.List<XRControl>
    {
    }
}
