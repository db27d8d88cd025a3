// Stand-in for GaltaVia.FrameUtil.DeviceHealthyIconUtil of the frame shell.
using System.Drawing;
using GaltaVia.FrameInterface;
namespace GaltaVia.FrameUtil
{
    /// <summary>The icons of a device's health.</summary>
    public static class DeviceHealthyIconUtil
    {
        public static Image GetIcon(IResourceService resourceService, int healthyStatus)
        {
            return resourceService.GetImage("DeviceHealthy_" + healthyStatus);
        }
    }
}
