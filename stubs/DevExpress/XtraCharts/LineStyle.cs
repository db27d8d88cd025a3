// Stand-in for DevExpress.XtraCharts.LineStyle (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class LineStyle
    {
        public DashStyle DashStyle { get; set; } = DashStyle.Solid;
        public System.Drawing.Drawing2D.LineJoin LineJoin { get; set; }
        public int Thickness { get; set; } = 2;
    }
}
