// Stand-in for GaltaVia.FrameWidgets.VisualStyleManager of the frame shell.
using C1.Win.C1Ribbon;
namespace GaltaVia.FrameWidgets
{
    /// <summary>The look the shell gives its windows.</summary>
    public static class VisualStyleManager
    {
        public static VisualStyle ApplicationStyle { get; set; }
    }
}
