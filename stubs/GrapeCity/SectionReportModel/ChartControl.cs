// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.SectionReportModel), outside code not served by any registry.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using GrapeCity.ActiveReports.Chart;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    /// <summary>
    /// A chart in a report: its series are plotted against the first chart area's X axis (Axes[0]) and Y axis (Axes[2]),
    /// with ranges taken from the data, and the legend listed at the right. It is drawn to a picture when the page is laid out.
    /// </summary>
    public class ChartControl : ARControl
    {
        private const float Dpi = 96f;
        private readonly SeriesCollection m_series = new SeriesCollection();
        private readonly ChartAreaCollection m_areas = new ChartAreaCollection();
        private readonly LegendCollection m_legends = new LegendCollection();

        public SeriesCollection Series { get { return m_series; } }
        public ChartAreaCollection ChartAreas { get { return m_areas; } }
        public LegendCollection Legends { get { return m_legends; } }
        public BackdropItem Backdrop { get; set; }
        public Chart.Border ChartBorder { get; set; }
        public bool AutoRefresh { get; set; }
        public ImageTypes ImageType { get; set; }
        public UIOptions UIOptions { get; set; }

        internal override void Render(Page page, float x, float y)
        {
            int w = Math.Max(1, (int)(Width * Dpi)), h = Math.Max(1, (int)(Height * Dpi));
            using (var bitmap = new Bitmap(w, h))
            using (var g = Graphics.FromImage(bitmap))
            using (var png = new MemoryStream())
            {
                bitmap.SetResolution(Dpi, Dpi);
                Draw(g, w, h);
                bitmap.Save(png, ImageFormat.Png);
                page.Items.Add(new ImageItem(new RectangleF(x, y, Width, Height), png.ToArray(), w, h, SizeModes.Stretch));
            }
        }

        private void Draw(Graphics g, int w, int h)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(Backdrop != null && Backdrop.Style != Chart.Graphics.BackdropStyle.Transparent ? Backdrop.Color : Color.White);
            var area = m_areas.Count > 0 ? m_areas[0] : new ChartArea();
            AxisBase axisX = area.Axes.Count > 0 ? area.Axes[0] : new Axis();
            AxisBase axisY = area.Axes.Count > 2 ? area.Axes[2] : area.Axes.Count > 1 ? area.Axes[1] : new Axis();
            var legend = m_legends.FirstOrDefault(l => l.Visible);
            var shown = m_series.Distinct().Where(s => s.Points.Count > 0).ToList();

            // Only the first visible legend is drawn, and it is always placed in a strip at the
            // right edge, at most 170 pixels wide or a third of the width. ActiveReports lets a
            // legend be aligned to other sides.
            float legendWidth = legend != null && shown.Count > 0 ? Math.Min(w / 3f, 170f) : 0f;
            var plot = RectangleF.FromLTRB(60, 12, w - legendWidth - 14, h - 44);
            if (plot.Width < 10 || plot.Height < 10) return;
            using (var fill = new SolidBrush(area.Backdrop != null ? area.Backdrop.Color : Color.White))
                g.FillRectangle(fill, plot);

            var all = shown.SelectMany(s => s.Points).ToList();
            double minX = all.Count > 0 ? all.Min(p => p.X) : 0, maxX = all.Count > 0 ? all.Max(p => p.X) : 1;
            double minY = all.Count > 0 ? all.Min(p => p.Y) : 0, maxY = all.Count > 0 ? all.Max(p => p.Y) : 1;
            Widen(ref minX, ref maxX);
            Widen(ref minY, ref maxY);
            Func<DataPoint, PointF> map = p => new PointF(
                plot.Left + (float)((p.X - minX) / (maxX - minX)) * plot.Width,
                plot.Bottom - (float)((p.Y - minY) / (maxY - minY)) * plot.Height);

            DrawAxis(g, axisX, plot, minX, maxX, true);
            DrawAxis(g, axisY, plot, minY, maxY, false);
            g.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);

            var clip = g.Clip;
            g.SetClip(plot);
            foreach (var series in shown)
            {
                var color = series.Line != null ? series.Line.Color : Color.Black;
                var points = series.Points.Select(map).ToArray();
                // Every series type except Scatter is drawn here as a polyline through its points,
                // with optional markers. ActiveReports instead draws bar, area, pie and its other
                // chart types in their own shapes.
                if (series.Type != ChartType.Scatter && points.Length > 1 && (series.Line == null || series.Line.Style != Chart.Graphics.LineStyle.None))
                {
                    using (var pen = new Pen(color, Math.Max(1, series.Line != null ? series.Line.Weight : 1)))
                        g.DrawLines(pen, points);
                }
                if (series.Marker != null && series.Marker.Style != MarkerStyle.None || series.Type == ChartType.Scatter)
                {
                    float size = Math.Max(2, series.Marker != null ? series.Marker.Size * 2 : 2);
                    var markerColor = series.Marker != null && series.Marker.Line != null ? series.Marker.Line.Color : color;
                    using (var brush = new SolidBrush(markerColor))
                        foreach (var p in points)
                            g.FillEllipse(brush, p.X - size / 2, p.Y - size / 2, size, size);
                }
            }
            g.Clip = clip;

            if (legendWidth > 0)
                DrawLegend(g, legend, shown, new RectangleF(w - legendWidth - 6, 12, legendWidth, h - 24));
        }

        private static void Widen(ref double min, ref double max)
        {
            if (max - min < 1e-9) { min -= 1; max += 1; }
            double pad = (max - min) * 0.05;
            min -= pad;
            max += pad;
        }

        private static void DrawAxis(Graphics g, AxisBase axis, RectangleF plot, double min, double max, bool horizontal)
        {
            var font = axis.LabelFont != null && axis.LabelFont.Font != null ? axis.LabelFont.Font : new Font("Arial", 8f);
            if (axis.LabelsVisible)
            {
                for (int i = 0; i <= 5; i++)
                {
                    double value = min + (max - min) * i / 5;
                    string text = value.ToString("0.##", CultureInfo.InvariantCulture);
                    var size = g.MeasureString(text, font);
                    if (horizontal)
                    {
                        float px = plot.Left + plot.Width * i / 5;
                        g.DrawLine(Pens.Black, px, plot.Bottom, px, plot.Bottom + 4);
                        g.DrawString(text, font, Brushes.Black, px - size.Width / 2, plot.Bottom + 5);
                    }
                    else
                    {
                        float py = plot.Bottom - plot.Height * i / 5;
                        g.DrawLine(Pens.Black, plot.Left - 4, py, plot.Left, py);
                        g.DrawString(text, font, Brushes.Black, plot.Left - 6 - size.Width, py - size.Height / 2);
                    }
                }
            }
            if (string.IsNullOrEmpty(axis.Title)) return;
            var titleFont = axis.TitleFont != null && axis.TitleFont.Font != null ? axis.TitleFont.Font : font;
            var titleSize = g.MeasureString(axis.Title, titleFont);
            if (horizontal)
            {
                g.DrawString(axis.Title, titleFont, Brushes.Black, plot.Left + (plot.Width - titleSize.Width) / 2, plot.Bottom + 22);
                return;
            }
            var state = g.Save();
            g.TranslateTransform(4, plot.Top + (plot.Height + titleSize.Width) / 2);
            g.RotateTransform(-90);
            g.DrawString(axis.Title, titleFont, Brushes.Black, 0, 0);
            g.Restore(state);
        }

        private static void DrawLegend(Graphics g, Legend legend, List<Chart.Series> shown, RectangleF box)
        {
            var font = legend.LabelsFont != null && legend.LabelsFont.Font != null ? legend.LabelsFont.Font : new Font("Arial", 8f);
            float y = box.Top;
            if (legend.Header != null && !string.IsNullOrEmpty(legend.Header.Text))
            {
                g.DrawString(legend.Header.Text, font, Brushes.Black, box.Left, y);
                y += font.GetHeight(g) + 4;
            }
            foreach (var series in shown)
            {
                using (var brush = new SolidBrush(series.Line != null ? series.Line.Color : Color.Black))
                    g.FillRectangle(brush, box.Left, y + 3, 12, 6);
                var text = series.LegendText ?? series.Name ?? "";
                g.DrawString(text, font, Brushes.Black, new RectangleF(box.Left + 16, y, box.Width - 16, font.GetHeight(g) * 2));
                y += font.GetHeight(g) * 2;
                if (y > box.Bottom) break;
            }
        }
    }
}
