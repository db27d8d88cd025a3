// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.SectionReportModel), outside code not served by any registry.
namespace GrapeCity.ActiveReports.SectionReportModel
{
    /// <summary>The body, printed once per record and flowed over as many pages as it needs.</summary>
    public class Detail : Section
    {
    }
}
