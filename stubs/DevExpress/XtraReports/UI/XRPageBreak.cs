// Stand-in for DevExpress.XtraReports.UI.XRPageBreak (DevExpress reporting suite, not served).
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>Starts a new page at its vertical position.</summary>
    public class XRPageBreak : XRControl
    {
        public XRPageBreak() { SizeF = new System.Drawing.SizeF(0, 0); }

        internal override RenderBlock Render(RenderContext ctx)
        {
            var block = new RenderBlock { Height = 0 };
            block.Breaks.Add(0);
            return block;
        }
    }
}
