// Stand-in for DevExpress.XtraCharts.LegendBorder (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class LegendBorder
    {
        public DevExpress.Utils.DefaultBoolean Visibility { get; set; }
    }
}
