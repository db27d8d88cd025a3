// Stand-in for DevExpress.XtraPrinting bricks (DevExpress reporting suite, not served): one drawn element of a laid-out page.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    /// <summary>A drawn element; coordinates are report units (1/100 inch) from the top-left corner of its block or page.</summary>
    internal abstract class PageItem
    {
        /// <summary>Topmost coordinate, used to split a block across pages.</summary>
        public abstract float Top { get; }
        public abstract void Translate(float dx, float dy);
    }
}
