// Stand-in for the DevExpress PDF export (DevExpress reporting suite, not served): measures text and writes laid-out pages with PDFsharp.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.Drawing;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace DevExpress.XtraPrinting
{
    /// <summary>Text measuring for layout and PDF output of pages. Report units are 1/100 inch; PDF points are 1/72 inch.</summary>
    internal static class PdfWriter
    {
        private const double PointsPerUnit = 0.72;
        private static readonly object Lock = new object();
        private static XGraphics _measure;

        static PdfWriter()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new DejaVuFontResolver();
        }

        private static XFont ToXFont(DXFont font)
        {
            var f = font ?? new DXFont("Arial", 9.75F);
            var style = f.Bold && f.Italic ? XFontStyleEx.BoldItalic : f.Bold ? XFontStyleEx.Bold : f.Italic ? XFontStyleEx.Italic : XFontStyleEx.Regular;
            return new XFont(f.Name, Math.Max(1, f.Size), style);
        }

        /// <summary>Width of text in report units.</summary>
        public static float MeasureWidth(string text, DXFont font)
        {
            if (string.IsNullOrEmpty(text)) return 0;
            lock (Lock)
            {
                _measure ??= XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards);
                return (float)(_measure.MeasureString(text, ToXFont(font)).Width / PointsPerUnit);
            }
        }

        /// <summary>Height of one line in report units.</summary>
        public static float LineHeight(DXFont font) => (font?.Size ?? 9.75f) * 1.25f / 0.72f;

        /// <summary>Splits text into lines that fit width, breaking at spaces (or anywhere in a word longer than a line).</summary>
        public static List<string> Wrap(string text, DXFont font, float width, bool wordWrap, bool multiline)
        {
            var result = new List<string>();
            var paragraphs = multiline || wordWrap ? (text ?? "").Replace("\r\n", "\n").Split('\n') : new[] { (text ?? "").Replace("\r", "").Replace("\n", " ") };
            foreach (var para in paragraphs)
            {
                if (!wordWrap || width <= 0) { result.Add(para); continue; }
                var line = "";
                foreach (var word in para.Split(' '))
                {
                    var candidate = line.Length == 0 ? word : line + " " + word;
                    if (MeasureWidth(candidate, font) <= width || line.Length == 0 && MeasureWidth(word, font) <= width) { line = candidate; continue; }
                    if (line.Length > 0) result.Add(line);
                    line = word;
                    while (line.Length > 1 && MeasureWidth(line, font) > width)
                    {
                        int n = line.Length - 1;
                        while (n > 1 && MeasureWidth(line.Substring(0, n), font) > width) n--;
                        result.Add(line.Substring(0, n));
                        line = line.Substring(n);
                    }
                }
                result.Add(line);
            }
            return result;
        }

        public static void Export(IList<Page> pages, bool continuousNumbering, Stream stream)
        {
            lock (Lock)
            {
                using var doc = new PdfDocument();
                for (int i = 0; i < pages.Count; i++)
                {
                    var src = pages[i];
                    var page = doc.AddPage();
                    page.Width = XUnit.FromPoint(src.Width * PointsPerUnit);
                    page.Height = XUnit.FromPoint(src.Height * PointsPerUnit);
                    using var gfx = XGraphics.FromPdfPage(page);
                    foreach (var item in src.Items)
                    {
                        if (item is PageNumberItem pn)
                        {
                            int number = continuousNumbering ? i + 1 : src.Number;
                            int total = continuousNumbering ? pages.Count : src.Total;
                            pn.Lines = new List<string> { string.Format(pn.Format, number, total) };
                        }
                        Draw(gfx, item);
                    }
                }
                doc.Save(stream, false);
            }
        }

        private static XColor ToXColor(Color c) => c.IsEmpty ? XColors.Black : XColor.FromArgb(c.A, c.R, c.G, c.B);
        private static XPoint P(PointF p) => new XPoint(p.X * PointsPerUnit, p.Y * PointsPerUnit);

        private static void Draw(XGraphics gfx, PageItem item)
        {
            switch (item)
            {
                case TextItem t:
                {
                    var font = ToXFont(t.Font);
                    var brush = new XSolidBrush(ToXColor(t.Color));
                    // Line height is a fixed multiple of the font size rather than taken from the
                    // font's metrics.
                    float lh = LineHeight(t.Font);
                    float textHeight = lh * t.Lines.Count;
                    string a = t.Alignment.ToString();
                    // Only Middle alignments are centred vertically; Bottom alignments draw from
                    // the top of the box, where DevExpress puts the text at the bottom.
                    float y = a.StartsWith("Middle") ? t.Box.Top + (t.Box.Height - textHeight) / 2 : t.Box.Top;
                    foreach (var line in t.Lines)
                    {
                        float w = MeasureWidth(line, t.Font);
                        float x = a.EndsWith("Center") ? t.Box.Left + (t.Box.Width - w) / 2 : a.EndsWith("Right") ? t.Box.Right - w : t.Box.Left;
                        gfx.DrawString(line, font, brush, x * PointsPerUnit, y * PointsPerUnit, XStringFormats.TopLeft);
                        y += lh;
                    }
                    break;
                }
                case LineItem l:
                {
                    var points = l.Points.Select(P).ToArray();
                    var pen = new XPen(ToXColor(l.Color), Math.Max(0.1, l.Width * PointsPerUnit));
                    if (l.Dashed) pen.DashStyle = XDashStyle.Dash;
                    if (l.Closed && !l.Fill.IsEmpty) gfx.DrawPolygon(pen, new XSolidBrush(ToXColor(l.Fill)), points, XFillMode.Winding);
                    else if (l.Closed) gfx.DrawPolygon(pen, points);
                    else if (points.Length > 1) gfx.DrawLines(pen, points);
                    break;
                }
            }
        }
    }
}
