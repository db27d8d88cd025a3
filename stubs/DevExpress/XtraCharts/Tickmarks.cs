// Stand-in for DevExpress.XtraCharts.Tickmarks (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class Tickmarks
    {
        public bool CrossAxis { get; set; }
        public int Length { get; set; } = 5;
        public int MinorLength { get; set; } = 2;
    }
}
