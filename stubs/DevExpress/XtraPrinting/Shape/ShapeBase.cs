// Stand-in for DevExpress.XtraPrinting.Shape.ShapeBase (DevExpress reporting suite, not served).
namespace DevExpress.XtraPrinting.Shape
{
    /// <summary>Base of the shapes an XRShape draws.</summary>
    public class ShapeBase
    {

    }
}
