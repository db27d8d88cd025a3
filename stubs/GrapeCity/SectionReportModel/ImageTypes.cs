// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.SectionReportModel), outside code not served by any registry.
namespace GrapeCity.ActiveReports.SectionReportModel
{
    /// <summary>Image format a chart is rendered to.</summary>
    public enum ImageTypes
    {
        Bitmap,
        Png
    }
}
