// Stand-in for DevExpress.XtraCharts.RectangleFillStyle (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class RectangleFillStyle
    {
        public FillMode FillMode { get; set; }
    }
}
