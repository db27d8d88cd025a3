// Stand-in for GaltaVia.FrameInterface.NetworkNodeData of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>The network view's node that is selected.</summary>
    public class NetworkNodeData
    {
    }
}
