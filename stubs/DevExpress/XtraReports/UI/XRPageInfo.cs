// Stand-in for DevExpress.XtraReports.UI.XRPageInfo (DevExpress reporting suite, not served).
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>Prints "Page n of m"; the numbers are filled in on export, so merged documents can number continuously.</summary>
    public class XRPageInfo : XRControl
    {
        internal override RenderBlock Render(RenderContext ctx)
        {
            var block = new RenderBlock { Height = SizeF.Height };
            block.Items.Add(new PageNumberItem
            {
                Box = new RectangleF(0, 0, SizeF.Width, SizeF.Height),
                Font = Font ?? ctx.Report.Font,
                Color = ForeColor.IsEmpty ? Color.Black : ForeColor,
                Alignment = TextAlignment
            });
            return block;
        }
    }
}
