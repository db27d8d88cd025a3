// Stand-in for DevExpress.XtraCharts.XYDiagramDefaultPane (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class XYDiagramDefaultPane
    {
        public DevExpress.Utils.DefaultBoolean EnableAxisXScrolling { get; set; }
        public DevExpress.Utils.DefaultBoolean EnableAxisXZooming { get; set; }
        public DevExpress.Utils.DefaultBoolean EnableAxisYScrolling { get; set; }
        public DevExpress.Utils.DefaultBoolean EnableAxisYZooming { get; set; }
        /// <summary>
        /// The chart renderer never paints this fill.
        /// </summary>
        public RectangleFillStyle FillStyle { get; } = new RectangleFillStyle();
    }
}
