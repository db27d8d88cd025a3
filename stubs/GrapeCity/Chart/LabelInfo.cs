// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>Label shown beside a marker; an empty format shows none.</summary>
    public class LabelInfo
    {
        public LabelInfo(Graphics.Line line, Graphics.Backdrop backdrop, FontInfo font, string format, Alignment alignment)
        {
            Line = line;
            Backdrop = backdrop;
            Font = font;
            Format = format;
            Alignment = alignment;
        }

        public Graphics.Line Line { get; set; }
        public Graphics.Backdrop Backdrop { get; set; }
        public FontInfo Font { get; set; }
        public string Format { get; set; }
        public Alignment Alignment { get; set; }
    }
}
