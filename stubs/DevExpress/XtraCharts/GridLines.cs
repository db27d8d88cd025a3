// Stand-in for DevExpress.XtraCharts.GridLines (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class GridLines
    {
        public bool Visible { get; set; }
        public System.Drawing.Color Color { get; set; } = System.Drawing.Color.Empty;
        public LineStyle LineStyle { get; } = new LineStyle { Thickness = 1 };
    }
}
