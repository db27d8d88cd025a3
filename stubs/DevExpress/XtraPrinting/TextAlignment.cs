// Stand-in for DevExpress.XtraPrinting.TextAlignment (DevExpress reporting suite, not served).
namespace DevExpress.XtraPrinting
{
    public enum TextAlignment
    {
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight
    }
}
