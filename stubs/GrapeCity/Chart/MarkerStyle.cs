// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>Shape drawn at each data point.</summary>
    public enum MarkerStyle
    {
        None,
        Circle,
        XCross
    }
}
