// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Export), outside code not served by any registry.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace GrapeCity.ActiveReports.Export
{
    /// <summary>Draws laid-out pages into a PDF file with PDFsharp (page units are inches, PDF units points).</summary>
    internal static class PdfPageWriter
    {
        private const double Pt = 72.0;
        private static readonly object Lock = new object();

        public static void Write(SectionDocument document, Stream stream)
        {
            lock (Lock)
            {
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new SystemFontResolver();
                using (var pdf = new PdfDocument())
                {
                    pdf.Info.Title = document.Name ?? "";
                    foreach (var src in document.Pages)
                    {
                        var page = pdf.AddPage();
                        page.Width = XUnit.FromPoint(src.Width * Pt);
                        page.Height = XUnit.FromPoint(src.Height * Pt);
                        using (var gfx = XGraphics.FromPdfPage(page))
                            foreach (var item in src.Items)
                                Draw(gfx, item);
                    }
                    pdf.Save(stream, false);
                }
            }
        }

        private static XColor ToXColor(Color c)
        {
            return c.IsEmpty ? XColors.Black : XColor.FromArgb(c.A, c.R, c.G, c.B);
        }

        private static void Draw(XGraphics gfx, PageItem item)
        {
            var text = item as TextItem;
            if (text != null)
            {
                DrawText(gfx, text);
                return;
            }
            var line = item as LineItem;
            if (line != null)
            {
                var pen = new XPen(ToXColor(line.Color), Math.Max(0.1, line.Weight));
                gfx.DrawLine(pen, line.From.X * Pt, line.From.Y * Pt, line.To.X * Pt, line.To.Y * Pt);
                return;
            }
            var image = item as ImageItem;
            if (image != null)
            {
                var target = image.Target;
                using (var data = new MemoryStream(image.Png))
                using (var ximage = XImage.FromStream(data))
                    gfx.DrawImage(ximage, target.X * Pt, target.Y * Pt, target.Width * Pt, target.Height * Pt);
            }
        }

        private static void DrawText(XGraphics gfx, TextItem t)
        {
            var style = (t.Style & FontStyle.Bold) != 0 && (t.Style & FontStyle.Italic) != 0 ? XFontStyleEx.BoldItalic
                : (t.Style & FontStyle.Bold) != 0 ? XFontStyleEx.Bold : (t.Style & FontStyle.Italic) != 0 ? XFontStyleEx.Italic : XFontStyleEx.Regular;
            bool latin = true;
            foreach (char c in t.Text)
                if (c > 255) latin = false;
            // Latin text is written as plain WinAnsi strings; other scripts need Unicode glyph encoding.
            var font = new XFont(t.Family, Math.Max(1, t.Size), style, new XPdfFontOptions(latin ? PdfFontEncoding.WinAnsi : PdfFontEncoding.Unicode));
            var brush = new XSolidBrush(ToXColor(t.Color));
            double width = t.Box.Width * Pt, lineHeight = font.GetHeight();
            var lines = Wrap(gfx, t.Text, font, width);
            double height = lines.Count * lineHeight;
            double top = t.Box.Top * Pt;
            if (t.LineAlign == StringAlignment.Center) top += (t.Box.Height * Pt - height) / 2;
            else if (t.LineAlign == StringAlignment.Far) top += t.Box.Height * Pt - height;
            top = Math.Max(top, t.Box.Top * Pt - 1);
            foreach (var line in lines)
            {
                if (top + lineHeight > t.Box.Bottom * Pt + lineHeight * 0.5 && top > t.Box.Top * Pt) break;
                double w = gfx.MeasureString(line, font).Width;
                double x = t.Box.Left * Pt;
                if (t.Align == StringAlignment.Center) x += (width - w) / 2;
                else if (t.Align == StringAlignment.Far) x += width - w;
                gfx.DrawString(line, font, brush, x, top, XStringFormats.TopLeft);
                top += lineHeight;
            }
        }

        /// <summary>Breaks text into lines no wider than width, at spaces where possible.</summary>
        private static List<string> Wrap(XGraphics gfx, string text, XFont font, double width)
        {
            var result = new List<string>();
            foreach (var paragraph in text.Replace("\r\n", "\n").Split('\n'))
            {
                var line = "";
                foreach (var word in paragraph.Split(' '))
                {
                    var candidate = line.Length == 0 ? word : line + " " + word;
                    if (line.Length == 0 || gfx.MeasureString(candidate, font).Width <= width)
                    {
                        line = candidate;
                        continue;
                    }
                    result.Add(line);
                    line = word;
                }
                while (line.Length > 1 && gfx.MeasureString(line, font).Width > width)
                {
                    int n = line.Length - 1;
                    while (n > 1 && gfx.MeasureString(line.Substring(0, n), font).Width > width) n--;
                    result.Add(line.Substring(0, n));
                    line = line.Substring(n);
                }
                result.Add(line);
            }
            return result;
        }
    }
}
