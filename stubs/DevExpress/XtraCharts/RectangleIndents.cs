// Stand-in for DevExpress.XtraCharts.RectangleIndents (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class RectangleIndents
    {
        public int Left { get; set; } = 5;
        public int Right { get; set; } = 5;
        public int Top { get; set; } = 5;
        public int Bottom { get; set; } = 5;
    }
}
