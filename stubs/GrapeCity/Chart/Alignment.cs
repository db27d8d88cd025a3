// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>Where a legend or label sits.</summary>
    public enum Alignment
    {
        Far,
        Bottom,
        East,
        West
    }
}
