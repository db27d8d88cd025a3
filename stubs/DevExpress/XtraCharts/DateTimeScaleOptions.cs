// Stand-in for DevExpress.XtraCharts.DateTimeScaleOptions (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class DateTimeScaleOptions
    {
        public DateTimeMeasureUnit MeasureUnit { get; set; } = DateTimeMeasureUnit.Day;
    }
}
