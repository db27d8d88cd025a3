// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
using System.Drawing;

namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>Font, colour and angle (degrees) of chart text.</summary>
    public class FontInfo
    {
        public FontInfo() : this(Color.Black, new Font("Arial", 8f))
        {
        }

        public FontInfo(Color color, Font font) : this(color, font, 0f)
        {
        }

        public FontInfo(Color color, Font font, float angle)
        {
            Color = color;
            Font = font;
            Angle = angle;
        }

        public Color Color { get; set; }
        public Font Font { get; set; }
        public float Angle { get; set; }
    }
}
