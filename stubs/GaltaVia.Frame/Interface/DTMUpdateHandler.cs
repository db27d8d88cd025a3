// Stand-in for GaltaVia.FrameInterface.DTMUpdateHandler of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>Reports the progress of opening the DTMs of a project.</summary>
    public delegate void DTMUpdateHandler(string message, int progress);
}
