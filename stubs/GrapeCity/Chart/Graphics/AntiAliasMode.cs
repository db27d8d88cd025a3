// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart.Graphics), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Chart.Graphics
{
    /// <summary>Smoothing used when drawing the chart.</summary>
    public enum AntiAliasMode
    {
        Graphics
    }
}
