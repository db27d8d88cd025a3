// Stand-in for DevExpress.XtraCharts.SeriesPointKey (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public enum SeriesPointKey
    {
        Argument
    }
}
