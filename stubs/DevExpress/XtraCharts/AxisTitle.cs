// Stand-in for DevExpress.XtraCharts.AxisTitle (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class AxisTitle
    {
        public string Text { get; set; }
        public DevExpress.Drawing.DXFont DXFont { get; set; } = new DevExpress.Drawing.DXFont("Tahoma", 10F);
        public DevExpress.Utils.DefaultBoolean Visibility { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
        public object Tag { get; set; }
    }
}
