// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports), outside code not served by any registry.
namespace GrapeCity.ActiveReports
{
    /// <summary>How one side of a control's border is drawn.</summary>
    public enum BorderLineStyle
    {
        None,
        Solid,
        Dash,
        Dot,
        DashDot,
        DashDotDot,
        Double,
        ThickSolid,
        ThickDash,
        ThickDot,
        ThickDashDot,
        ThickDashDotDot,
        ThickDouble
    }
}
