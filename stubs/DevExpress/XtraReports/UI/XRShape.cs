// Stand-in for DevExpress.XtraReports.UI.XRShape (DevExpress reporting suite, not served).
using System;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Shape;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A filled shape; a ShapeStar draws a star with its point count, anything else its box.</summary>
    public class XRShape : XRControl
    {
        public ShapeBase Shape { get; set; }
        public Color FillColor { get; set; } = Color.Empty;

        internal override RenderBlock Render(RenderContext ctx)
        {
            float w = SizeF.Width, h = SizeF.Height;
            PointF[] points;
            // Shapes other than stars print as their box in this stub, unlike DevExpress, which
            // draws each shape kind, such as an ellipse, in its own form.
            if (Shape is ShapeStar star && star.StarPointCount > 1)
            {
                int n = star.StarPointCount * 2;
                points = new PointF[n];
                for (int i = 0; i < n; i++)
                {
                    double angle = -Math.PI / 2 + i * Math.PI / star.StarPointCount;
                    float r = i % 2 == 0 ? 1f : 0.4f;
                    points[i] = new PointF(w / 2 + (float)Math.Cos(angle) * r * w / 2, h / 2 + (float)Math.Sin(angle) * r * h / 2);
                }
            }
            else
                points = new[] { new PointF(0, 0), new PointF(w, 0), new PointF(w, h), new PointF(0, h) };
            var block = new RenderBlock { Height = h };
            block.Items.Add(new LineItem { Points = points, Closed = true, Fill = FillColor, Color = ForeColor.IsEmpty ? Color.Black : ForeColor });
            return block;
        }
    }
}
