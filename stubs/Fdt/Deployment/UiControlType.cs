// Stand-in for Fdt.Deployment.UiControlType of the FDT 2 standard: the kind of control a DTM user
// interface function shows (a WPF control, a window, a WPF page).
namespace Fdt.Deployment
{
    public enum UiControlType
    {
        Wpf,
        Window,
        WPFPage
    }
}
