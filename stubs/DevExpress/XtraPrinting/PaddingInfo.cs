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
        internal int Left { get; }
        internal int Right { get; }
        internal int Top { get; }
        internal int Bottom { get; }
        internal float Dpi { get; }
        /// <summary>Converts a side to report units (1/100 inch).</summary>
        internal float ToUnits(int value) => Dpi > 0 ? value * 100f / Dpi : 0f;
    }
}
