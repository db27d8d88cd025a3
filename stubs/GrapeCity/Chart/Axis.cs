// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>A value axis whose range follows the data.</summary>
    public class Axis : AxisBase
    {
    }
}
