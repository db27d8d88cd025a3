// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Viewer.Win), outside code not served by any registry.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.Viewer.Win
{
    /// <summary>Paints a laid-out page with GDI+ at a given scale (pixels per inch).</summary>
    internal static class PagePainter
    {
        public static void Paint(Graphics g, Page page, float left, float top, float dpi)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRectangle(Brushes.White, left, top, page.Width * dpi, page.Height * dpi);
            g.DrawRectangle(Pens.DimGray, left, top, page.Width * dpi, page.Height * dpi);
            foreach (var item in page.Items)
            {
                var text = item as TextItem;
                var line = item as LineItem;
                var image = item as ImageItem;
                if (text != null)
                {
                    // Font sizes are in points; the page is drawn at dpi pixels per inch.
                    using (var font = new Font(text.Family, text.Size * dpi / 72f, text.Style, GraphicsUnit.Pixel))
                    using (var brush = new SolidBrush(text.Color))
                    using (var format = new StringFormat { Alignment = text.Align, LineAlignment = text.LineAlign, Trimming = StringTrimming.Word })
                        g.DrawString(text.Text, font, brush, new RectangleF(left + text.Box.X * dpi, top + text.Box.Y * dpi, text.Box.Width * dpi, text.Box.Height * dpi), format);
                }
                else if (line != null)
                {
                    using (var pen = new Pen(line.Color, System.Math.Max(1f, line.Weight * dpi / 72f)))
                        g.DrawLine(pen, left + line.From.X * dpi, top + line.From.Y * dpi, left + line.To.X * dpi, top + line.To.Y * dpi);
                }
                else if (image != null)
                {
                    var target = image.Target;
                    using (var data = new MemoryStream(image.Png))
                    using (var picture = Image.FromStream(data))
                        g.DrawImage(picture, left + target.X * dpi, top + target.Y * dpi, target.Width * dpi, target.Height * dpi);
                }
            }
        }
    }
}
