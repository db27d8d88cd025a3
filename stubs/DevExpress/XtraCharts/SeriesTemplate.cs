// Stand-in for DevExpress.XtraCharts.SeriesTemplate (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class SeriesTemplate
    {
        public SeriesLabelBase Label { get; set; }
    }
}
