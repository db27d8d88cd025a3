// Stand-in for DevExpress.XtraPrinting.Shape.ShapeStar (DevExpress reporting suite, not served).
namespace DevExpress.XtraPrinting.Shape
{
    /// <summary>A star with StarPointCount points.</summary>
    public class ShapeStar : ShapeBase
    {
        public int StarPointCount { get; set; } = 5;
    }
}
