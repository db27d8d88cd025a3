// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Export), outside code not served by any registry.
using GrapeCity.ActiveReports.Document;

namespace GrapeCity.ActiveReports.Export
{
    /// <summary>Writes a document's pages to a file.</summary>
    public interface IDocumentExport
    {
        void Export(SectionDocument document, string filePath);
    }
}
