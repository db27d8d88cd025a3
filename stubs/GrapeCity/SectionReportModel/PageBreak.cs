// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.SectionReportModel), outside code not served by any registry.
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    /// <summary>Starts a new page at its Top; it shows nothing itself.</summary>
    public class PageBreak : ARControl
    {
        internal override bool HasOutput { get { return false; } }

        internal override void Render(Page page, float x, float y)
        {
        }
    }
}
