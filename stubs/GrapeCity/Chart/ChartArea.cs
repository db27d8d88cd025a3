// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
using GrapeCity.ActiveReports.Chart.Graphics;

namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>The plot area with its axes.</summary>
    public class ChartArea
    {
        private readonly AxisCollection m_axes = new AxisCollection();

        public string Name { get; set; }
        public AxisCollection Axes { get { return m_axes; } }
        public BackdropItem Backdrop { get; set; } = new BackdropItem();
        public Border Border { get; set; }
        public Light Light { get; set; }
        public AntiAliasMode AntiAliasMode { get; set; }
    }
}
