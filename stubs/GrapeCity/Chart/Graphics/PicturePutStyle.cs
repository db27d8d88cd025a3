// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart.Graphics), outside code not served by any registry.
namespace GrapeCity.ActiveReports.Chart.Graphics
{
    /// <summary>How a backdrop picture is placed.</summary>
    public enum PicturePutStyle
    {
        Stretched,
        Tiled,
        Clip
    }
}
