// Stand-in for DevExpress.XtraCharts.SideBySideBarSeriesLabel (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class SideBySideBarSeriesLabel : SeriesLabelBase
    {

    }
}
