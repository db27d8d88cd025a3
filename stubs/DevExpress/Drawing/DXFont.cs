// Stand-in for DevExpress.Drawing.DXFont (DevExpress reporting suite, not served).
namespace DevExpress.Drawing
{
    /// <summary>A font request: family, size in points, style.</summary>
    public class DXFont
    {
        public DXFont(string name, float size) : this(name, size, DXFontStyle.Regular) { }
        public DXFont(string name, float size, DXFontStyle style) { Name = name; Size = size; Style = style; }
        internal string Name { get; }
        internal float Size { get; }
        internal DXFontStyle Style { get; }
        internal bool Bold => (Style & DXFontStyle.Bold) != 0;
        internal bool Italic => (Style & DXFontStyle.Italic) != 0;
    }
}
