// Stand-in for GaltaVia.FrameInterface.ControlUnRegisteredEventHandler of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>Raised when a DTM window was unregistered.</summary>
    public delegate void ControlUnRegisteredEventHandler(string dtmId, string functionId);
}
