// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.SectionReportModel), outside code not served by any registry.
using System.Drawing;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    /// <summary>A straight line from (X1, Y1) to (X2, Y2), in inches within the section; LineWeight in points.</summary>
    public class Line : ARControl
    {
        public float X1 { get; set; }
        public float Y1 { get; set; }
        public float X2 { get; set; }
        public float Y2 { get; set; }
        public float LineWeight { get; set; } = 1f;

        internal override void Render(Page page, float x, float y)
        {
            // x and y give where the control's Left/Top land; the end points keep their offset from them.
            float dx = x - Left, dy = y - Top;
            page.Items.Add(new LineItem(new PointF(X1 + dx, Y1 + dy), new PointF(X2 + dx, Y2 + dy), LineWeight, Color.Black));
        }
    }
}
