// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports), outside code not served by any registry.
namespace GrapeCity.ActiveReports
{
    /// <summary>How one side of a control's border is drawn.</summary>
    public enum BorderLineStyle
    {
        None,
        Solid
    }
}
