// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>What is drawn at each data point: shape, size (pixels), fill, outline and label.</summary>
    public class Marker
    {
        public Marker(int size, MarkerStyle style, Graphics.Backdrop backdrop, Graphics.Line line, LabelInfo label)
        {
            Size = size;
            Style = style;
            Backdrop = backdrop;
            Line = line;
            Label = label;
        }

        public int Size { get; set; }
        public MarkerStyle Style { get; set; }
        public Graphics.Backdrop Backdrop { get; set; }
        public Graphics.Line Line { get; set; }
        public LabelInfo Label { get; set; }
    }
}
