// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>A text block of the chart (legend header or footer).</summary>
    public class Title
    {
        public string Text { get; set; }
        public FontInfo Font { get; set; } = new FontInfo();
        public Graphics.Backdrop Backdrop { get; set; }
        public Border Border { get; set; }
        public ChartArea DockArea { get; set; }
    }
}
