// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports), outside code not served by any registry.
namespace GrapeCity.ActiveReports
{
    /// <summary>The four sides of a control's border; a side is drawn when its style is not None.</summary>
    public class Border
    {
        public BorderLineStyle LeftStyle { get; set; }
        public BorderLineStyle TopStyle { get; set; }
        public BorderLineStyle RightStyle { get; set; }
        public BorderLineStyle BottomStyle { get; set; }
    }
}
