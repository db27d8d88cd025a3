// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart.Graphics), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Chart.Graphics
{
    /// <summary>How a chart line is stroked (Inside draws tick marks inside the plot).</summary>
    public enum LineStyle
    {
        None,
        Solid,
        Dash,
        Inside
    }
}
