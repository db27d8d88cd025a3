// Stand-in for DevExpress.XtraCharts.SeriesPoint (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class SeriesPoint
    {
        public SeriesPoint(object argument, params double[] values) { Argument = argument; Values = values; }
        public object Argument { get; }
        public double[] Values { get; }
    }
}
