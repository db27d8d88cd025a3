// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.SectionReportModel), outside code not served by any registry.
namespace GrapeCity.ActiveReports.SectionReportModel
{
    /// <summary>How a picture fits its box.</summary>
    public enum SizeModes
    {
        Clip,
        Stretch,
        Zoom
    }
}
