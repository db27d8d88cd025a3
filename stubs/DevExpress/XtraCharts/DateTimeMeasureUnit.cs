// Stand-in for DevExpress.XtraCharts.DateTimeMeasureUnit (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public enum DateTimeMeasureUnit
    {
        Millisecond,
        Second,
        Day
    }
}
