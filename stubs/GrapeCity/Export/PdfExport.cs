// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Export.Pdf.Section), outside code not served by any registry.
using System.IO;
using GrapeCity.ActiveReports.Document;

namespace GrapeCity.ActiveReports.Export.Pdf.Section
{
    /// <summary>
    /// Exports a document to PDF. NeverEmbedFonts names fonts (comma separated) the caller wants left out; the stand-in
    /// writes every text in the DejaVu faces it maps fonts to, which are always embedded as subsets.
    /// </summary>
    public class PdfExport : IDocumentExport
    {
        public string NeverEmbedFonts { get; set; }

        public void Export(SectionDocument document, string filePath)
        {
            using (var stream = File.Create(filePath))
                PdfPageWriter.Write(document, stream);
        }
    }
}
