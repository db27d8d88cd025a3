// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Document.Section), outside code not served by any registry.
using System.Drawing;

namespace GrapeCity.ActiveReports.Document.Section
{
    /// <summary>Text wrapped inside a box.</summary>
    internal class TextItem : PageItem
    {
        public TextItem(RectangleF box, string text, string family, float size, FontStyle style, Color color, StringAlignment align, StringAlignment lineAlign)
        {
            Box = box;
            Text = text;
            Family = family;
            Size = size;
            Style = style;
            Color = color;
            Align = align;
            LineAlign = lineAlign;
        }

        public RectangleF Box { get; private set; }
        public string Text { get; private set; }
        public string Family { get; private set; }
        public float Size { get; private set; }
        public FontStyle Style { get; private set; }
        public Color Color { get; private set; }
        public StringAlignment Align { get; private set; }
        public StringAlignment LineAlign { get; private set; }
    }
}
