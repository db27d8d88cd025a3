// Stand-in for DevExpress.XtraCharts.QualitativeScaleOptions (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class QualitativeScaleOptions
    {
        public bool AutoGrid { get; set; } = true;
    }
}
