// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Document.Section), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Document.Section
{
    /// <summary>Page margins in inches.</summary>
    public class Margins
    {
        public Margins()
        {
        }

        public Margins(float left, float right, float top, float bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public float Left { get; set; } = 1f;
        public float Right { get; set; } = 1f;
        public float Top { get; set; } = 1f;
        public float Bottom { get; set; } = 1f;
    }
}
