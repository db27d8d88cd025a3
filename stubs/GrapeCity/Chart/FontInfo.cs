// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
using System.Drawing;

namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>Font and colour of chart text; the text is drawn unrotated.</summary>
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
        }

        public Color Color { get; set; }
        public Font Font { get; set; }
    }
}
