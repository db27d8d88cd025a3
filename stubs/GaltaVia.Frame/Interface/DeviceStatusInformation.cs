// Stand-in for GaltaVia.FrameInterface.DeviceStatusInformation of the frame shell.
using System;
namespace GaltaVia.FrameInterface
{
    /// <summary>The last status read from a device, with the icons that show it.</summary>
    [Serializable]
    public class DeviceStatusInformation
    {
        public int HealthyStatus { get; set; }

        public int Icon { get; set; }
    }
}
