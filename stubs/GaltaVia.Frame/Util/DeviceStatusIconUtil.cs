// Stand-in for GaltaVia.FrameUtil.DeviceStatusIconUtil of the frame shell.
using System.Drawing;
using GaltaVia.FrameInterface;
namespace GaltaVia.FrameUtil
{
    /// <summary>The icons of a device's status.</summary>
    public static class DeviceStatusIconUtil
    {
        public static Image GetIcon(IResourceService resourceService, int statusIcon)
        {
            return resourceService.GetImage("DeviceStatus_" + statusIcon);
        }
    }
}
