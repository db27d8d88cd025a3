// Stand-in for DevExpress.XtraPrinting.PaddingInfo (DevExpress reporting suite, not served).
namespace DevExpress.XtraPrinting
{
    /// <summary>Inner spacing of a control, in pixels of the given dpi.</summary>
    public struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom, float dpi)
        {
            Left = left; Right = right; Top = top; Bottom = bottom; Dpi = dpi;
        }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public float Dpi { get; set; }
        /// <summary>Converts a side to report units (1/100 inch).</summary>
        internal float ToUnits(int value) => Dpi > 0 ? value * 100f / Dpi : 0f;
    }
}
