// Stand-in for GaltaVia.FrameInterface.DTMStartHandler of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>Raised when opening the DTMs of a project starts.</summary>
    public delegate void DTMStartHandler(string message);
}
