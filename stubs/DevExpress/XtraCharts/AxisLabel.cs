// Stand-in for DevExpress.XtraCharts.AxisLabel (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class AxisLabel
    {
        public DevExpress.Drawing.DXFont DXFont { get; set; } = new DevExpress.Drawing.DXFont("Tahoma", 8F);
    }
}
