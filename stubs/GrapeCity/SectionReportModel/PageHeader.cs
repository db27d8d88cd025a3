// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.SectionReportModel), outside code not served by any registry.
namespace GrapeCity.ActiveReports.SectionReportModel
{
    /// <summary>Printed at the top of every page.</summary>
    public class PageHeader : Section
    {
    }
}
