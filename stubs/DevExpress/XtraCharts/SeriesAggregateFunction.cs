// Stand-in for DevExpress.XtraCharts.SeriesAggregateFunction (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public enum SeriesAggregateFunction
    {
        Default,
        None
    }
}
