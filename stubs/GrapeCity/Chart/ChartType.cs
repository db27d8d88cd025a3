// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>How a series is drawn: Scatter shows markers only, the others join the points.</summary>
    public enum ChartType
    {
        Line,
        LineXY,
        Scatter,
        SplineXY
    }
}
