// Stand-in for GaltaVia.FrameInterface.DeviceItem of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>One device type of the catalogue as the shell lists it.</summary>
    public class DeviceItem
    {
        public string ID { get; set; }

        public string Name { get; set; }

        public string Vendor { get; set; }

        public string Version { get; set; }

        public string Date { get; set; }

        public string DTMVersion { get; set; }

        public string DTMBuildDate { get; set; }

        public bool Available { get; set; }

        public string FileDll { get; set; }
    }
}
