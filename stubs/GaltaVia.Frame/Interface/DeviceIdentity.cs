// Stand-in for GaltaVia.FrameInterface.DeviceIdentity of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>What a device reports about itself when it is identified.</summary>
    public class DeviceIdentity
    {
        public string DevID { get; set; }

        public string Tag { get; set; }

        public string LongTag { get; set; }

        public string ManufacturerID { get; set; }

        public string DeviceTypeID { get; set; }
    }
}
