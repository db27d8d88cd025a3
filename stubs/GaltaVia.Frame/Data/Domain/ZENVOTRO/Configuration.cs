// Stand-in for GaltaVia.FrameData.Domain.ZENVOTRO.Configuration of the frame shell.
using System;
namespace GaltaVia.FrameData.Domain.ZENVOTRO
{
    /// <summary>A device configuration read from its DTM.</summary>
    public class Configuration
    {
        public string deviceid { get; set; }

        public DateTime createtime { get; set; }

        public string configurationdata { get; set; }

        public string station_guid { get; set; }

        public string dtmid { get; set; }

        public string progid { get; set; }
    }
}
