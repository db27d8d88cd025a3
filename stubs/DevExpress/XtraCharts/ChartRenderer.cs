// Stand-in for the DevExpress chart drawing engine (DevExpress reporting suite, not served).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// Draws an XRChart: a plot frame with five grid divisions and tick labels per axis (primary axes left and
    /// bottom, secondary right and top), axis titles, a legend row of series names and each series as a line
    /// and/or markers, scaled to the data or to the axes' fixed WholeRange bounds.
    /// </summary>
    internal static class ChartRenderer
    {
        private static readonly Color[] Palette =
        {
            Color.FromArgb(68, 114, 196), Color.FromArgb(237, 125, 49), Color.FromArgb(112, 173, 71),
            Color.FromArgb(255, 192, 0), Color.FromArgb(91, 155, 213), Color.FromArgb(165, 165, 165)
        };
        private const int Divisions = 5;

        /// <summary>Position of an argument on a numeric scale: dates as OLE automation days.</summary>
        internal static double ToNumber(object value) => value switch
        {
            null => 0,
            DateTime d => d.ToOADate(),
            string s => double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var x) ? x : 0,
            _ => Convert.ToDouble(value, CultureInfo.InvariantCulture)
        };

        private class Scale
        {
            public double Min, Max;
            public bool Date;
            public string Format(double v)
            {
                if (!Date) return v.ToString("G5", CultureInfo.InvariantCulture);
                var d = DateTime.FromOADate(v);
                return Max - Min < 1 ? d.ToString("HH:mm:ss", CultureInfo.InvariantCulture) : d.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Ticks split the data range, or the fixed WholeRange bounds, into five equal steps with
        /// no rounding to round values as the library's automatic axes do; an empty or flat range
        /// is widened by one unit, or by one hour for dates.
        /// </summary>
        private static Scale MakeScale(Axis2D axis, List<double> values, bool date)
        {
            var scale = new Scale { Date = date, Min = values.Count > 0 ? values.Min() : 0, Max = values.Count > 0 ? values.Max() : 1 };
            if (axis.WholeRange.MinValue != null) scale.Min = ToNumber(axis.WholeRange.MinValue);
            if (axis.WholeRange.MaxValue != null) scale.Max = ToNumber(axis.WholeRange.MaxValue);
            if (scale.Max <= scale.Min) scale.Max = scale.Min + (date ? 1.0 / 24 : 1);
            return scale;
        }

        private static void Text(RenderBlock block, string text, DXFont font, float x, float y, float width, TextAlignment alignment, Color color)
        {
            if (string.IsNullOrEmpty(text)) return;
            block.Items.Add(new TextItem { Box = new RectangleF(x, y, width, PdfWriter.LineHeight(font)), Lines = new List<string> { text }, Font = font, Alignment = alignment, Color = color });
        }

        private static void Line(RenderBlock block, Color color, float width, bool dashed, params PointF[] points) =>
            block.Items.Add(new LineItem { Points = points, Color = color, Width = width, Dashed = dashed });

        private static void Marker(RenderBlock block, PointF p, MarkerBase marker, Color color)
        {
            float r = Math.Max(2, marker.Size) / 2f;
            // Marker kinds other than circle, the two triangles and diamond are all drawn as
            // squares.
            PointF[] shape = marker.Kind switch
            {
                MarkerKind.Circle => Enumerable.Range(0, 12).Select(i => new PointF(p.X + r * (float)Math.Cos(i * Math.PI / 6), p.Y + r * (float)Math.Sin(i * Math.PI / 6))).ToArray(),
                MarkerKind.Triangle => new[] { new PointF(p.X, p.Y - r), new PointF(p.X + r, p.Y + r), new PointF(p.X - r, p.Y + r) },
                MarkerKind.InvertedTriangle => new[] { new PointF(p.X, p.Y + r), new PointF(p.X + r, p.Y - r), new PointF(p.X - r, p.Y - r) },
                MarkerKind.Diamond => new[] { new PointF(p.X, p.Y - r), new PointF(p.X + r, p.Y), new PointF(p.X, p.Y + r), new PointF(p.X - r, p.Y) },
                _ => new[] { new PointF(p.X - r, p.Y - r), new PointF(p.X + r, p.Y - r), new PointF(p.X + r, p.Y + r), new PointF(p.X - r, p.Y + r) }
            };
            block.Items.Add(new LineItem { Points = shape, Closed = true, Fill = color, Color = color, Width = 0.5f });
        }

        public static RenderBlock Render(XRChart chart, DXFont font)
        {
            float w = chart.SizeF.Width, h = chart.SizeF.Height;
            var block = new RenderBlock { Height = h };
            chart.RenderFrame(block, h);
            var diagram = chart.Diagram as XYDiagram ?? new XYDiagram();
            var series = chart.Series.Where(s => s.Visible).ToList();
            var points = series.Select(s => s.GetPoints()).ToList();
            bool OnX2(Series s) => (s.View as XYDiagramSeriesViewBase)?.AxisX is SecondaryAxisX;
            bool OnY2(Series s) => (s.View as XYDiagramSeriesViewBase)?.AxisY is SecondaryAxisY;
            List<double> Args(bool x2) => series.Select((s, i) => (s, i)).Where(t => OnX2(t.s) == x2).SelectMany(t => points[t.i].Select(p => ToNumber(p.Argument))).ToList();
            List<double> Values(bool y2) => series.Select((s, i) => (s, i)).Where(t => OnY2(t.s) == y2).SelectMany(t => points[t.i].Select(p => p.Values[0])).ToList();
            bool Dates(bool x2) => series.Select((s, i) => (s, i)).Where(t => OnX2(t.s) == x2).Any(t => t.s.ArgumentScaleType == ScaleType.DateTime || points[t.i].Any(p => p.Argument is DateTime));

            var sx1 = MakeScale(diagram.AxisX, Args(false), Dates(false));
            var sy1 = MakeScale(diagram.AxisY, Values(false), false);
            var sx2 = diagram.SecondaryAxesX.Count > 0 ? MakeScale(diagram.SecondaryAxesX[0], Args(true), Dates(true)) : null;
            var sy2 = diagram.SecondaryAxesY.Count > 0 ? MakeScale(diagram.SecondaryAxesY[0], Values(true), false) : null;

            // Tick labels on every axis use the primary X axis's label font, where the library
            // gives each axis its own.
            var labelFont = diagram.AxisX.Label.DXFont ?? font;
            var legendFont = chart.Legend.DXFont ?? font;
            float labelH = PdfWriter.LineHeight(labelFont);
            bool legend = series.Any(s => !string.IsNullOrEmpty(s.Name));
            // The legend is always one row across the top; the Legend's alignment and direction
            // are not read, while the library places it by them.
            float legendH = legend ? PdfWriter.LineHeight(legendFont) + 6 : 0;
            float titleY = legendH + 2;
            float top = titleY + 1.5f * labelH + 6 + (sx2 != null ? 2 * labelH + 6 : 0);
            float left = 70, right = sy2 != null ? 70 : 25, bottom = 2 * labelH + 20;
            var plot = new RectangleF(left, top, Math.Max(10, w - left - right), Math.Max(10, h - top - bottom));

            float X(Scale s, double v) => plot.Left + (float)((v - s.Min) / (s.Max - s.Min)) * plot.Width;
            float Y(Scale s, double v) => plot.Bottom - (float)((v - s.Min) / (s.Max - s.Min)) * plot.Height;

            // Grid and tick labels.
            for (int i = 0; i <= Divisions; i++)
            {
                float fx = plot.Left + plot.Width * i / Divisions, fy = plot.Bottom - plot.Height * i / Divisions;
                if (diagram.AxisX.GridLines.Visible && i > 0 && i < Divisions)
                    Line(block, diagram.AxisX.GridLines.Color.IsEmpty ? Color.LightGray : diagram.AxisX.GridLines.Color, 0.5f, diagram.AxisX.GridLines.LineStyle.DashStyle == DashStyle.Dash, new PointF(fx, plot.Top), new PointF(fx, plot.Bottom));
                if (diagram.AxisY.GridLines.Visible && i > 0 && i < Divisions)
                    Line(block, diagram.AxisY.GridLines.Color.IsEmpty ? Color.LightGray : diagram.AxisY.GridLines.Color, 0.5f, false, new PointF(plot.Left, fy), new PointF(plot.Right, fy));
                Text(block, sx1.Format(sx1.Min + (sx1.Max - sx1.Min) * i / Divisions), labelFont, fx - 60, plot.Bottom + 4, 120, TextAlignment.TopCenter, Color.Black);
                Text(block, sy1.Format(sy1.Min + (sy1.Max - sy1.Min) * i / Divisions), labelFont, 0, fy - labelH / 2, left - 6, TextAlignment.TopRight, Color.Black);
                if (sy2 != null) Text(block, sy2.Format(sy2.Min + (sy2.Max - sy2.Min) * i / Divisions), labelFont, plot.Right + 6, fy - labelH / 2, right - 6, TextAlignment.TopLeft, Color.Black);
                if (sx2 != null) Text(block, sx2.Format(sx2.Min + (sx2.Max - sx2.Min) * i / Divisions), labelFont, fx - 60, plot.Top - labelH - 4, 120, TextAlignment.TopCenter, Color.Black);
            }
            Line(block, Color.Gray, 1, false, new PointF(plot.Left, plot.Top), new PointF(plot.Right, plot.Top), new PointF(plot.Right, plot.Bottom), new PointF(plot.Left, plot.Bottom), new PointF(plot.Left, plot.Top));

            // Axis titles.
            bool Shown(AxisTitle t) => t.Visibility != DefaultBoolean.False && !string.IsNullOrEmpty(t.Text);
            if (Shown(diagram.AxisX.Title)) Text(block, diagram.AxisX.Title.Text, diagram.AxisX.Title.DXFont ?? font, plot.Left, plot.Bottom + labelH + 8, plot.Width, TextAlignment.TopCenter, Color.Black);
            // The Y title is written level, above the plot at the left, not turned to run along
            // the axis as in the library.
            if (Shown(diagram.AxisY.Title)) Text(block, diagram.AxisY.Title.Text, diagram.AxisY.Title.DXFont ?? font, 0, titleY, plot.Width / 2, TextAlignment.TopLeft, Color.Black);
            if (sy2 != null && Shown(diagram.SecondaryAxesY[0].Title)) Text(block, diagram.SecondaryAxesY[0].Title.Text, diagram.SecondaryAxesY[0].Title.DXFont ?? font, plot.Left + plot.Width / 2, titleY, plot.Width / 2 + right, TextAlignment.TopRight, Color.Black);
            if (sx2 != null && Shown(diagram.SecondaryAxesX[0].Title)) Text(block, diagram.SecondaryAxesX[0].Title.Text, diagram.SecondaryAxesX[0].Title.DXFont ?? font, plot.Left, plot.Top - 2 * labelH - 6, plot.Width, TextAlignment.TopCenter, Color.Black);

            // Series and legend.
            float legendX = 0;
            for (int i = 0; i < series.Count; i++)
            {
                var s = series[i];
                var color = s.View.Color.IsEmpty ? Palette[i % Palette.Length] : s.View.Color;
                var xs = OnX2(s) ? sx2 : sx1;
                var ys = OnY2(s) ? sy2 : sy1;
                // Only the first value of each point is plotted, and points beyond the scale are
                // pinned to the plot edge rather than clipped.
                var mapped = points[i].Select(p => new PointF(
                    Math.Clamp(X(xs, ToNumber(p.Argument)), plot.Left, plot.Right),
                    Math.Clamp(Y(ys, p.Values[0]), plot.Top, plot.Bottom))).ToArray();
                MarkerBase marker = null;
                // Only line and point views draw anything; a series with any other view gets just
                // its legend entry.
                if (s.View is LineSeriesView line)
                {
                    if (mapped.Length > 1) Line(block, color, Math.Max(0.5f, line.LineStyle.Thickness), line.LineStyle.DashStyle == DashStyle.Dash, mapped);
                    if (line.MarkerVisibility == DefaultBoolean.True) marker = line.LineMarkerOptions;
                }
                else if (s.View is PointSeriesView point) marker = point.PointMarkerOptions;
                if (marker != null) foreach (var p in mapped) Marker(block, p, marker, color);

                if (legend && !string.IsNullOrEmpty(s.Name))
                {
                    float textW = PdfWriter.MeasureWidth(s.Name, legendFont);
                    Line(block, color, 2, false, new PointF(legendX, legendH / 2), new PointF(legendX + 20, legendH / 2));
                    Text(block, s.Name, legendFont, legendX + 24, 3, textW + 2, TextAlignment.TopLeft, Color.Black);
                    legendX += 24 + textW + 16;
                }
            }
            return block;
        }
    }
}
