// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>Kind of light on 3D charts.</summary>
    public enum LightType
    {
        Ambient,
        Realistic
    }
}
