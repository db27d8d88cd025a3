// Stand-in for GaltaVia.FrameShellApplication.DeviceIdentifyService of the frame shell.
using GaltaVia.FrameInterface;
using OEMFDTContainer.Runtime;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>Identifies connected devices. A device counts as connected while its DTM is online; the
    /// shell reads no identity of its own, so GetDeviceIdentity gives none.</summary>
    public class DeviceIdentifyService : IDeviceIdentifyService
    {
        public DeviceIdentity GetDeviceIdentity(IDTMItem dtmItem)
        {
            return null;
        }

        public bool IsConnected(IDTMItem dtmItem)
        {
            IDTMProxy proxy = dtmItem.GetDTMProxy();
            return proxy != null && proxy.IsOnline;
        }
    }
}
