// Stand-in for DevExpress.XtraCharts.SeriesPointCollection (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class SeriesPointCollection : System.Collections.Generic.List<SeriesPoint>
    {
        public SeriesPoint AddPoint(object argument, double value) { var p = new SeriesPoint(argument, value); Add(p); return p; }
    }
}
