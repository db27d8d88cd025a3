// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.SectionReportModel), outside code not served by any registry.
namespace GrapeCity.ActiveReports.SectionReportModel
{
    /// <summary>A fixed caption.</summary>
    public class Label : TextControl
    {
        public string HyperLink { get; set; }
        public string DataField { get; set; }
    }
}
