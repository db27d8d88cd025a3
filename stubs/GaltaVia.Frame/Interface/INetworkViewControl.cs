// Stand-in for GaltaVia.FrameInterface.INetworkViewControl of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>The shell's network view.</summary>
    public interface INetworkViewControl
    {
    }
}
