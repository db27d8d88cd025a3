// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>A set of points drawn as one curve.</summary>
    public class Series
    {
        private readonly DataPointCollection m_points = new DataPointCollection();

        public string Name { get; set; }
        public string LegendText { get; set; }
        public ChartType Type { get; set; } = ChartType.Line;
        public Graphics.Line Line { get; set; } = new Graphics.Line();
        public Marker Marker { get; set; }
        public DataPointCollection Points { get { return m_points; } }
        public AxisBase AxisX { get; set; }
        public AxisBase AxisY { get; set; }
        public ChartArea ChartArea { get; set; }
        public Legend Legend { get; set; }
        public string ValueMemberX { get; set; }
        public string ValueMembersY { get; set; }
    }
}
