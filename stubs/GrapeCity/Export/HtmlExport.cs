// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Export.Html.Section), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Export.Html.Section
{
    /// <summary>The HTML exporter. The project only imports its namespace and never exports to HTML, so the stand-in has no members.</summary>
    public class HtmlExport
    {
    }
}
