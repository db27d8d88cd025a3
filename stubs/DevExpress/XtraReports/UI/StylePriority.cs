// Stand-in for DevExpress.XtraReports.UI.StylePriority (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    /// <summary>Whether a control's own style values win over its parent's.</summary>
    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UsePadding { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UseBorderWidth { get; set; } = true;
    }
}
