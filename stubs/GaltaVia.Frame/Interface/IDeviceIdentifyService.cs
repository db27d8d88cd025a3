// Stand-in for GaltaVia.FrameInterface.IDeviceIdentifyService of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>Reads the identity of connected devices.</summary>
    public interface IDeviceIdentifyService
    {
        DeviceIdentity GetDeviceIdentity(IDTMItem dtmItem);

        bool IsConnected(IDTMItem dtmItem);
    }
}
