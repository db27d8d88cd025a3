// Stand-in for DevExpress.Drawing.DXMargins (DevExpress reporting suite, not served).
namespace DevExpress.Drawing
{
    /// <summary>Page margins in report units (1/100 inch).</summary>
    public class DXMargins
    {
        public DXMargins(float left, float right, float top, float bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public float Left { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
        public float Bottom { get; set; }
    }
}
