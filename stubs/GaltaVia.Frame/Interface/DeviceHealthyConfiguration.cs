// Stand-in for GaltaVia.FrameInterface.DeviceHealthyConfiguration of the frame shell.
using System;
namespace GaltaVia.FrameInterface
{
    /// <summary>How a device's status values map to its health.</summary>
    [Serializable]
    public class DeviceHealthyConfiguration
    {
    }
}
