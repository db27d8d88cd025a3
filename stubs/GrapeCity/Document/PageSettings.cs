// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Document.Section), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Document.Section
{
    /// <summary>Paper size (inches), orientation and margins of a report.</summary>
    public class PageSettings
    {
        public float PaperWidth { get; set; } = 8.5f;
        public float PaperHeight { get; set; } = 11f;
        public PageOrientation Orientation { get; set; }
        public Margins Margins { get; set; } = new Margins();
    }
}
