// Stand-in for GaltaVia.FrameData.Domain.ZENVOTRO.TravelCalibration of the frame shell.
using System;
namespace GaltaVia.FrameData.Domain.ZENVOTRO
{
    /// <summary>A travel calibration of a device read from its DTM (type 0 or 1).</summary>
    public class TravelCalibration
    {
        public int travealcalitype { get; set; }

        public string deviceid { get; set; }

        public DateTime createtime { get; set; }

        public string traveldata { get; set; }

        public string station_guid { get; set; }

        public string dtmid { get; set; }

        public string progid { get; set; }
    }
}
