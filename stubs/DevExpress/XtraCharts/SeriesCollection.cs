// Stand-in for DevExpress.XtraCharts.SeriesCollection (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class SeriesCollection : System.Collections.Generic.List<Series>
    {
    }
}
