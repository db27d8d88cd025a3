// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Document.Section), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Document.Section
{
    /// <summary>Portrait keeps the paper's width and height, Landscape swaps them.</summary>
    public enum PageOrientation
    {
        Portrait,
        Landscape
    }
}
