// Stand-in for DevExpress.XtraReports.UI.XRColumnSortOrder (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    public enum XRColumnSortOrder
    {
        None,
        Ascending
    }
}
