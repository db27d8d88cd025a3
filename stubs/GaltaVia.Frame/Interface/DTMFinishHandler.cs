// Stand-in for GaltaVia.FrameInterface.DTMFinishHandler of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>Raised when opening the DTMs of a project finished.</summary>
    public delegate void DTMFinishHandler();
}
