// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
using System.Drawing;

namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>Frame of a chart element; no shadow is drawn.</summary>
    public class Border
    {
        public Border(Graphics.Line line, int shadow, Color shadowColor)
        {
            Line = line;
        }

        public Graphics.Line Line { get; set; }
    }
}
