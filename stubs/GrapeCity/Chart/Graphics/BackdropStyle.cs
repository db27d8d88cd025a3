// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart.Graphics), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Chart.Graphics
{
    /// <summary>How a backdrop is filled.</summary>
    public enum BackdropStyle
    {
        Transparent,
        Solid,
        Gradient
    }
}
