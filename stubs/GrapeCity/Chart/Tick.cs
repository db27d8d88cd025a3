// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>Tick marks of an axis: grid line, tick line, step between ticks (0 = automatic), tick length and whether the grid shows.</summary>
    public class Tick
    {
        public Tick(Graphics.Line gridLine, Graphics.Line tickLine, double step, float length, bool visible)
        {
            GridLine = gridLine;
            TickLine = tickLine;
            Step = step;
            Length = length;
            Visible = visible;
        }

        public Graphics.Line GridLine { get; set; }
        public Graphics.Line TickLine { get; set; }
        public double Step { get; set; }
        public float Length { get; set; }
        public bool Visible { get; set; }
    }
}
