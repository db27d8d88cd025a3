// Stand-in for DevExpress.XtraPrinting text bricks (DevExpress reporting suite, not served).
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Drawing;

namespace DevExpress.XtraPrinting
{
    /// <summary>Lines of text laid out in a box with an alignment.</summary>
    internal class TextItem : PageItem
    {
        public RectangleF Box;
        public List<string> Lines = new List<string>();
        public DXFont Font;
        public Color Color = Color.Black;
        public TextAlignment Alignment = TextAlignment.TopLeft;
        public override float Top => Box.Top;
        public override void Translate(float dx, float dy) => Box.Offset(dx, dy);
    }
}
