// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
using System.Drawing;
using System.Drawing.Drawing2D;
using GrapeCity.ActiveReports.Chart.Graphics;

namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>Backdrop of the chart, its areas and legends.</summary>
    public class BackdropItem : Backdrop
    {
        public BackdropItem()
        {
        }

        public BackdropItem(BackdropStyle style, Color color, Color color2, GradientType gradient, HatchStyle pattern, Image picture, PicturePutStyle pictureStyle)
            : base(style, color, color2, gradient, pattern, picture, pictureStyle)
        {
        }

        /// <summary>A solid fill of color with the given alpha.</summary>
        public BackdropItem(Color color, byte alpha)
            : base(BackdropStyle.Solid, Color.FromArgb(alpha, color), Color.FromArgb(alpha, color), GradientType.Horizontal, HatchStyle.DottedGrid, null, PicturePutStyle.Stretched)
        {
        }
    }
}
