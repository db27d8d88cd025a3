// Stand-in for DevExpress.XtraReports.UI.MultiColumnMode (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    public enum MultiColumnMode
    {
        None,
        UseColumnCount
    }
}
