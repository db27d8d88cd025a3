// Stand-in for GaltaVia.FrameData.Domain.Test.TestOvdData of the frame shell.
using System;
namespace GaltaVia.FrameData.Domain.Test
{
    /// <summary>One valve diagnostic (OVD) result of a device.</summary>
    public class TestOvdData
    {
        public string DataSource { get; set; }

        public string DeviceID { get; set; }

        public string DataFrom { get; set; }

        public string DeviceTypeID { get; set; }

        public string ManufacturerID { get; set; }

        public DateTime OvdTimestamp { get; set; }

        public string station_guid { get; set; }

        public string OvdData { get; set; }
    }
}
