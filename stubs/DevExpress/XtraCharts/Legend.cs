// Stand-in for DevExpress.XtraCharts.Legend (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    /// <summary>Where and how the chart lists its series names.</summary>
    public class Legend
    {
        /// <summary>
        /// When the chart is drawn only DXFont is read; the alignment, direction, margin and marker
        /// settings do not move the legend.
        /// </summary>
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; } = LegendAlignmentHorizontal.RightOutside;
        public LegendAlignmentVertical AlignmentVertical { get; set; } = LegendAlignmentVertical.Top;
        public LegendBorder Border { get; } = new LegendBorder();
        public LegendDirection Direction { get; set; }
        public DevExpress.Drawing.DXFont DXFont { get; set; } = new DevExpress.Drawing.DXFont("Tahoma", 8F);
        public int LegendID { get; set; }
        public RectangleIndents Margins { get; } = new RectangleIndents();
        public int MarkerOffset { get; set; }
        public System.Drawing.Size MarkerSize { get; set; } = new System.Drawing.Size(20, 10);
        public int TextOffset { get; set; }
        public LegendTitle Title { get; } = new LegendTitle();
        public int VerticalIndent { get; set; }
    }
}
