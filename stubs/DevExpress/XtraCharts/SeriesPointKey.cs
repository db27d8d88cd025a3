// Stand-in for DevExpress.XtraCharts.SeriesPointKey (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public enum SeriesPointKey
    {
        Argument,
        Value_1,
        Value_2,
        Value_3,
        Value_4
    }
}
