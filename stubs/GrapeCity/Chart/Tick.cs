// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>Tick marks of an axis (grid line, tick line, step, length, visibility); the renderer draws its own ticks, so none is kept.</summary>
    public class Tick
    {
        public Tick(Graphics.Line gridLine, Graphics.Line tickLine, double step, float length, bool visible)
        {
        }
    }
}
