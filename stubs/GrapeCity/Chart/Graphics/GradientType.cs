// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart.Graphics), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Chart.Graphics
{
    /// <summary>Direction of a gradient backdrop.</summary>
    public enum GradientType
    {
        Horizontal,
        DiagonalLeft
    }
}
