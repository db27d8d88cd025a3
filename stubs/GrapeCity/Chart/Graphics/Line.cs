// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart.Graphics), outside code not served by any registry.
using System.Drawing;

namespace GrapeCity.ActiveReports.Chart.Graphics
{
    /// <summary>Colour, weight (pixels) and style of a chart stroke.</summary>
    public class Line
    {
        public Line()
        {
        }

        public Line(Color color, int weight, LineStyle style)
        {
            Color = color;
            Weight = weight;
            Style = style;
        }

        public Line(Color color, LineStyle style) : this(color, 1, style)
        {
        }

        public Line(Color color, int weight) : this(color, weight, LineStyle.Solid)
        {
        }

        public Color Color { get; set; } = Color.Black;
        public int Weight { get; set; } = 1;
        public LineStyle Style { get; set; } = LineStyle.Solid;
    }
}
