// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Document.Section), outside code not served by any registry.
using System.Drawing;

namespace GrapeCity.ActiveReports.Document.Section
{
    /// <summary>A straight line; Weight is in points.</summary>
    internal class LineItem : PageItem
    {
        public LineItem(PointF from, PointF to, float weight, Color color)
        {
            From = from;
            To = to;
            Weight = weight;
            Color = color;
        }

        public PointF From { get; private set; }
        public PointF To { get; private set; }
        public float Weight { get; private set; }
        public Color Color { get; private set; }
    }
}
