// Stand-in for DevExpress.XtraReports.UI.XRChart (DevExpress reporting suite, not served).
using System.ComponentModel;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A chart control: its series drawn on an XY diagram with axes, grid and legend.</summary>
    public class XRChart : XRControl, ISupportInitialize
    {
        public Diagram Diagram { get; set; }
        public SeriesCollection Series { get; } = new SeriesCollection();
        /// <summary>Replaces the series with the designer's list.</summary>
        public DevExpress.XtraCharts.Series[] SeriesSerializable
        {
            get => Series.ToArray();
            set { Series.Clear(); Series.AddRange(value); }
        }
        public SeriesTemplate SeriesTemplate { get; } = new SeriesTemplate();
        public Legend Legend { get; } = new Legend();
        public RectangleFillStyle FillStyle { get; } = new RectangleFillStyle();

        public void BeginInit() { }
        public void EndInit() { }

        internal override RenderBlock Render(RenderContext ctx) => ChartRenderer.Render(this, Font ?? ctx.Report.Font);
    }
}
