// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>The legend listing each series' LegendText with its colour.</summary>
    public class Legend
    {
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public Alignment Alignment { get; set; } = Alignment.East;
        public BackdropItem Backdrop { get; set; }
        public Border Border { get; set; }
        public ChartArea DockArea { get; set; }
        public Title Header { get; set; } = new Title();
        public Title Footer { get; set; } = new Title();
        public GridLayout GridLayout { get; set; }
        public FontInfo LabelsFont { get; set; } = new FontInfo();
    }
}
