// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.SectionReportModel), outside code not served by any registry.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    /// <summary>An image in its box; ImageData is the image file's stream (null shows nothing).</summary>
    public class Picture : ARControl
    {
        private Stream m_imageData;
        private Image m_image;

        public string HyperLink { get; set; }
        public SizeModes SizeMode { get; set; }

        public Stream ImageData
        {
            get { return m_imageData; }
            set
            {
                m_imageData = value;
                m_image = value == null ? null : Image.FromStream(value);
            }
        }

        internal override bool HasOutput { get { return m_image != null; } }

        internal override void Render(Page page, float x, float y)
        {
            if (m_image == null) return;
            using (var png = new MemoryStream())
            {
                m_image.Save(png, ImageFormat.Png);
                page.Items.Add(new ImageItem(new RectangleF(x, y, Width, Height), png.ToArray(), m_image.Width, m_image.Height, SizeMode));
            }
        }
    }
}
