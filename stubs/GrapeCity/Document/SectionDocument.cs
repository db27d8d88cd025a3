// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Document), outside code not served by any registry.
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.Document
{
    /// <summary>The pages a section report produced when it ran.</summary>
    public class SectionDocument
    {
        private readonly PagesCollection m_pages = new PagesCollection();

        public string Name { get; set; }
        public PagesCollection Pages { get { return m_pages; } }
    }
}
