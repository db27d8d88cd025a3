// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;

namespace C1.Win.C1Chart
{
    /// <summary>
    /// A plain XY chart control: it keeps its chart groups, series, axes, titles, labels and
    /// legend and draws them. The mouse wheel zooms when interaction is enabled.
    /// </summary>
    public class C1Chart : ContainerControl, ISupportInitialize
    {
        private const int Margin = 50;
        private string propBag = string.Empty;

        public C1Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            ChartArea = new Area(this);
            ChartGroups = new ChartGroupsCollection(new[] { new ChartGroup(this) });
            Header = new Title();
            Footer = new Title();
            Legend = new Legend();
            ChartLabels = new ChartLabels();
            Interaction = new Interaction();
        }

        public Area ChartArea { get; private set; }
        public ChartGroupsCollection ChartGroups { get; private set; }
        public Title Header { get; private set; }
        public Title Footer { get; private set; }
        public Legend Legend { get; private set; }
        public ChartLabels ChartLabels { get; private set; }
        public Interaction Interaction { get; private set; }

        public event TransformEventHandler Transform;

        /// <summary>
        /// The saved layout of the chart: an XML text whose Label elements (attributes Text and
        /// Visible) become the chart labels, and whose Header and Footer elements give the title
        /// texts.
        /// </summary>
        public string PropBag
        {
            get { return propBag; }
            set
            {
                propBag = value ?? string.Empty;
                if (propBag.Length == 0)
                {
                    return;
                }
                // This stub reads only Label, Header and Footer from the XML, whereas C1Chart
                // restores the chart's whole saved layout from PropBag.
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(propBag);
                ChartLabels.LabelsCollection.Clear();
                foreach (XmlElement element in doc.GetElementsByTagName("Label"))
                {
                    Label label = new Label();
                    label.Text = element.GetAttribute("Text");
                    label.Visible = string.Equals(element.GetAttribute("Visible"), "True", StringComparison.OrdinalIgnoreCase);
                    ChartLabels.LabelsCollection.Add(label);
                }
                foreach (XmlElement element in doc.GetElementsByTagName("Header"))
                {
                    Header.Text = element.GetAttribute("Text");
                }
                foreach (XmlElement element in doc.GetElementsByTagName("Footer"))
                {
                    Footer.Text = element.GetAttribute("Text");
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        /// <summary>
        /// Prints the chart on the default printer, rect scaled to fit the page margins.
        /// </summary>
        public void PrintChart(PrintScaleEnum scale, Rectangle rect)
        {
            // This stub ignores scale and always fits rect into the page margins while keeping its
            // proportions, whereas C1Chart applies the PrintScaleEnum mode it is given.
            using (PrintDocument document = new PrintDocument())
            {
                document.PrintPage += delegate (object sender, PrintPageEventArgs e)
                {
                    Rectangle target = e.MarginBounds;
                    if (rect.Width > 0 && rect.Height > 0)
                    {
                        float factor = Math.Min((float)target.Width / rect.Width, (float)target.Height / rect.Height);
                        target = new Rectangle(target.X, target.Y, (int)(rect.Width * factor), (int)(rect.Height * factor));
                    }
                    Draw(e.Graphics, target);
                };
                document.Print();
            }
        }

        /// <summary>
        /// The rectangle the data is plotted in, for a chart drawn into bounds.
        /// </summary>
        private Rectangle PlotRectangle(Rectangle bounds)
        {
            int right = Legend.Visible ? (Legend.Size.Width > 0 ? Legend.Size.Width : 120) : 0;
            return new Rectangle(bounds.X + Margin, bounds.Y + Margin,
                Math.Max(1, bounds.Width - 2 * Margin - right), Math.Max(1, bounds.Height - 2 * Margin));
        }

        /// <summary>
        /// Maps data points to client coordinates.
        /// </summary>
        internal PointF[] ToClient(PointF[] data)
        {
            return ToDevice(data, PlotRectangle(ClientRectangle));
        }

        private PointF[] ToDevice(PointF[] data, Rectangle plot)
        {
            double xMin = ChartArea.AxisX.Min;
            double xMax = ChartArea.AxisX.Max;
            double yMin = ChartArea.AxisY.Min;
            double yMax = ChartArea.AxisY.Max;
            double xSpan = xMax - xMin == 0 ? 1 : xMax - xMin;
            double ySpan = yMax - yMin == 0 ? 1 : yMax - yMin;
            PointF[] result = new PointF[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                result[i] = new PointF(
                    (float)(plot.Left + (data[i].X - xMin) / xSpan * plot.Width),
                    (float)(plot.Bottom - (data[i].Y - yMin) / ySpan * plot.Height));
            }
            return result;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        private void Draw(Graphics g, Rectangle bounds)
        {
            Font font = Font;
            Font areaFont = ChartArea.Style.Font ?? font;
            using (Brush textBrush = new SolidBrush(ForeColor))
            {
                StringFormat centered = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                if (!string.IsNullOrEmpty(Header.Text))
                {
                    g.DrawString(Header.Text, areaFont, textBrush, new RectangleF(bounds.X, bounds.Y, bounds.Width, Margin / 2f), centered);
                }
                if (!string.IsNullOrEmpty(Footer.Text))
                {
                    g.DrawString(Footer.Text, font, textBrush, new RectangleF(bounds.X, bounds.Bottom - Margin / 2f, bounds.Width, Margin / 2f), centered);
                }
                if (!ChartArea.Visible)
                {
                    return;
                }

                Rectangle plot = PlotRectangle(bounds);
                g.DrawRectangle(Pens.Black, plot);
                DrawGrid(g, plot, font, textBrush);
                g.DrawString(ChartArea.AxisX.Text, font, textBrush, new RectangleF(plot.X, plot.Bottom + 18, plot.Width, Margin - 18), centered);
                g.DrawString(ChartArea.AxisY.Text, font, textBrush, new RectangleF(bounds.X, plot.Y - Margin / 2f, plot.Width, Margin / 2f));

                Region clip = g.Clip;
                g.SetClip(plot);
                foreach (ChartGroup group in ChartGroups)
                {
                    foreach (ChartDataSeries series in group.ChartData.SeriesList)
                    {
                        DrawSeries(g, series, ToDevice(series.PointData.ToArray(), plot));
                    }
                }
                g.Clip = clip;

                foreach (Label label in ChartLabels.LabelsCollection)
                {
                    if (label.Visible && !string.IsNullOrEmpty(label.Text))
                    {
                        g.DrawString(label.Text, font, textBrush, plot.Left + 4, plot.Top + 4);
                    }
                }
                if (Legend.Visible)
                {
                    DrawLegend(g, plot, bounds, font, textBrush);
                }
            }
        }

        private void DrawGrid(Graphics g, Rectangle plot, Font font, Brush textBrush)
        {
            const int divisions = 10;
            double xMin = ChartArea.AxisX.Min, xMax = ChartArea.AxisX.Max;
            double yMin = ChartArea.AxisY.Min, yMax = ChartArea.AxisY.Max;
            for (int i = 0; i <= divisions; i++)
            {
                float x = plot.Left + plot.Width * i / (float)divisions;
                float y = plot.Bottom - plot.Height * i / (float)divisions;
                ChartGridStyle gx = i % 2 == 0 ? ChartArea.AxisX.GridMajor : ChartArea.AxisX.GridMinor;
                ChartGridStyle gy = i % 2 == 0 ? ChartArea.AxisY.GridMajor : ChartArea.AxisY.GridMinor;
                DrawGridLine(g, gx, x, plot.Top, x, plot.Bottom);
                DrawGridLine(g, gy, plot.Left, y, plot.Right, y);
                if (i % 2 == 0)
                {
                    g.DrawString((xMin + (xMax - xMin) * i / divisions).ToString("G4"), font, textBrush, x - 10, plot.Bottom + 2);
                    g.DrawString((yMin + (yMax - yMin) * i / divisions).ToString("G4"), font, textBrush, plot.Left - Margin + 2, y - 6);
                }
            }
        }

        private static void DrawGridLine(Graphics g, ChartGridStyle style, float x1, float y1, float x2, float y2)
        {
            if (!style.Visible)
            {
                return;
            }
            using (Pen pen = style.CreatePen())
            {
                if (pen != null)
                {
                    g.DrawLine(pen, x1, y1, x2, y2);
                }
            }
        }

        private static void DrawSeries(Graphics g, ChartDataSeries series, PointF[] points)
        {
            using (Pen pen = series.LineStyle.CreatePen())
            {
                if (pen != null && points.Length > 1)
                {
                    if (series.FitType == FitTypeEnum.Line)
                    {
                        g.DrawLines(pen, points);
                    }
                    else
                    {
                        g.DrawCurve(pen, points);
                    }
                }
            }
        }

        private void DrawLegend(Graphics g, Rectangle plot, Rectangle bounds, Font font, Brush textBrush)
        {
            float y = plot.Top;
            float x = plot.Right + 8;
            foreach (ChartGroup group in ChartGroups)
            {
                foreach (ChartDataSeries series in group.ChartData.SeriesList)
                {
                    if (!series.LegendEntry)
                    {
                        continue;
                    }
                    using (Pen pen = new Pen(series.LineStyle.Color, 2))
                    {
                        g.DrawLine(pen, x, y + 7, x + 16, y + 7);
                    }
                    g.DrawString(series.Label, font, textBrush, x + 20, y);
                    y += font.Height + 2;
                    if (y > bounds.Bottom)
                    {
                        return;
                    }
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!Interaction.Enabled || e.Delta == 0)
            {
                return;
            }
            double factor = e.Delta > 0 ? 0.8 : 1.25;
            double xMin = ChartArea.AxisX.Min, xMax = ChartArea.AxisX.Max;
            double yMin = ChartArea.AxisY.Min, yMax = ChartArea.AxisY.Max;
            double xCenter = (xMin + xMax) / 2, yCenter = (yMin + yMax) / 2;
            if (Transform != null)
            {
                Transform(this, new TransformEventArgs());
            }
            ChartArea.AxisX.Min = xCenter - (xMax - xMin) * factor / 2;
            ChartArea.AxisX.Max = xCenter + (xMax - xMin) * factor / 2;
            ChartArea.AxisY.Min = yCenter - (yMax - yMin) * factor / 2;
            ChartArea.AxisY.Max = yCenter + (yMax - yMin) * factor / 2;
        }
    }
}
