// Stand-in for Fdt.Frame.Ui.CancelEventHandler of the FDT 2 standard.
namespace Fdt.Frame.Ui
{
    /// <summary>Called when the user cancels a progress display.</summary>
    public delegate void CancelEventHandler();
}
