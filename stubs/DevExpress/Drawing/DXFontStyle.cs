// Stand-in for DevExpress.Drawing.DXFontStyle (DevExpress reporting suite, not served).
namespace DevExpress.Drawing
{
    [System.Flags]
    public enum DXFontStyle
    {
        Regular = 0,
        Bold = 1,
        Italic = 2
    }
}
