// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
using System.Drawing;

namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>Frame of a chart element.</summary>
    public class Border
    {
        public Border(Graphics.Line line, int shadow, Color shadowColor)
        {
            Line = line;
            Shadow = shadow;
            ShadowColor = shadowColor;
        }

        public Graphics.Line Line { get; set; }
        public int Shadow { get; set; }
        public Color ShadowColor { get; set; }
    }
}
