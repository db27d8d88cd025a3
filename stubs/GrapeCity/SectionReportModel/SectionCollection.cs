// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.SectionReportModel), outside code not served by any registry.
using System.Collections.ObjectModel;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    /// <summary>The sections of a report.</summary>
    public class SectionCollection : Collection<Section>
    {
    }
}
