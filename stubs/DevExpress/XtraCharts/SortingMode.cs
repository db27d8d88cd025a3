// Stand-in for DevExpress.XtraCharts.SortingMode (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public enum SortingMode
    {
        None,
        Ascending
    }
}
