// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Document.Section), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Document.Section
{
    /// <summary>Something drawn on a page; coordinates are inches from the paper's top left.</summary>
    internal abstract class PageItem
    {
    }
}
