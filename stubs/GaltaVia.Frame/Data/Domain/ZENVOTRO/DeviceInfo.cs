// Stand-in for GaltaVia.FrameData.Domain.ZENVOTRO.DeviceInfo of the frame shell.
using System;
namespace GaltaVia.FrameData.Domain.ZENVOTRO
{
    /// <summary>The identity of a device at the time its data was stored.</summary>
    public class DeviceInfo
    {
        public string manufacturerid { get; set; }

        public string devicetypeid { get; set; }

        public string deviceid { get; set; }

        public string devicesn { get; set; }

        public string fwversion { get; set; }

        public string tag { get; set; }

        public string longtag { get; set; }

        public DateTime createtime { get; set; }

        public string station_guid { get; set; }
    }
}
