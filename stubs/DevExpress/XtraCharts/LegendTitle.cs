// Stand-in for DevExpress.XtraCharts.LegendTitle (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class LegendTitle
    {
        public DevExpress.Drawing.DXFont DXFont { get; set; }
    }
}
