// Stand-in for DevExpress.XtraReports.UI.XRPictureBox (DevExpress reporting suite, not served).
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraReports.UI
{
    /// <summary>An image box; it keeps its space in the layout, the stand-in draws no image.</summary>
    public class XRPictureBox : XRControl
    {
        public ImageSource ImageSource { get; set; }
        public ImageSizeMode Sizing { get; set; }

        internal override RenderBlock Render(RenderContext ctx) => new RenderBlock { Height = SizeF.Height };
    }
}
