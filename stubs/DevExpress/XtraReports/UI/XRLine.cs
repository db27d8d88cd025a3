// Stand-in for DevExpress.XtraReports.UI.XRLine (DevExpress reporting suite, not served).
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A horizontal line across the middle of its box.</summary>
    public class XRLine : XRControl
    {
        internal override RenderBlock Render(RenderContext ctx)
        {
            var block = new RenderBlock { Height = SizeF.Height };
            float y = SizeF.Height / 2;
            block.Items.Add(new LineItem { Points = new[] { new PointF(0, y), new PointF(SizeF.Width, y) }, Color = ForeColor.IsEmpty ? Color.Black : ForeColor, Width = 1 });
            return block;
        }
    }
}
