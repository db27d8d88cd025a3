// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Document.Section), outside code not served by any registry.
using System;
using System.Drawing;
using GrapeCity.ActiveReports.SectionReportModel;

namespace GrapeCity.ActiveReports.Document.Section
{
    /// <summary>A PNG image placed in a box.</summary>
    internal class ImageItem : PageItem
    {
        public ImageItem(RectangleF box, byte[] png, int pixelWidth, int pixelHeight, SizeModes mode)
        {
            Box = box;
            Png = png;
            PixelWidth = pixelWidth;
            PixelHeight = pixelHeight;
            Mode = mode;
        }

        public RectangleF Box { get; private set; }
        public byte[] Png { get; private set; }
        public int PixelWidth { get; private set; }
        public int PixelHeight { get; private set; }
        public SizeModes Mode { get; private set; }

        /// <summary>Where the image lands: Stretch fills the box, Zoom keeps the aspect ratio centred, Clip keeps 96 dpi at the top left.</summary>
        public RectangleF Target
        {
            get
            {
                if (Mode == SizeModes.Stretch || PixelWidth <= 0 || PixelHeight <= 0) return Box;
                if (Mode == SizeModes.Clip)
                    return new RectangleF(Box.Left, Box.Top, Math.Min(Box.Width, PixelWidth / 96f), Math.Min(Box.Height, PixelHeight / 96f));
                float scale = Math.Min(Box.Width / PixelWidth, Box.Height / PixelHeight);
                float w = PixelWidth * scale, h = PixelHeight * scale;
                return new RectangleF(Box.Left + (Box.Width - w) / 2, Box.Top + (Box.Height - h) / 2, w, h);
            }
        }
    }
}
