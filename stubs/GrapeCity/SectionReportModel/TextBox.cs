// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.SectionReportModel), outside code not served by any registry.
namespace GrapeCity.ActiveReports.SectionReportModel
{
    /// <summary>A text field whose text the report code fills.</summary>
    public class TextBox : TextControl
    {
        public string DataField { get; set; }
    }
}
