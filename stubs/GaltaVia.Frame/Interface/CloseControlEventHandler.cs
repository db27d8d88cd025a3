// Stand-in for GaltaVia.FrameInterface.CloseControlEventHandler of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>Raised when a DTM window asks to be closed.</summary>
    public delegate void CloseControlEventHandler(System.Windows.Forms.Control control);
}
