// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart.Graphics), outside code not served by any registry.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GrapeCity.ActiveReports.Chart.Graphics
{
    /// <summary>Fill of a chart element; the renderer paints Color (the gradient's start colour) as a solid fill.</summary>
    public class Backdrop
    {
        public Backdrop()
        {
        }

        public Backdrop(BackdropStyle style, Color color, Color color2, GradientType gradient, HatchStyle pattern, Image picture, PicturePutStyle pictureStyle)
        {
            Style = style;
            Color = color;
        }

        public BackdropStyle Style { get; set; } = BackdropStyle.Transparent;
        public Color Color { get; set; } = Color.White;
    }
}
