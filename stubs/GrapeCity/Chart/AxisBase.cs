// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>An axis of a chart area with its title, labels, line and ticks.</summary>
    public abstract class AxisBase
    {
        public string Title { get; set; }
        public FontInfo TitleFont { get; set; } = new FontInfo();
        public FontInfo LabelFont { get; set; } = new FontInfo();
        public int LabelsGap { get; set; } = 2;
        public bool LabelsVisible { get; set; } = true;
        public Graphics.Line Line { get; set; } = new Graphics.Line();
        public Tick MajorTick { get; set; }
        public Tick MinorTick { get; set; }
        public double Position { get; set; }
        public double TickOffset { get; set; }
        public bool Visible { get; set; } = true;
    }
}
