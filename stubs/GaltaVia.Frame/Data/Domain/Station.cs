// Stand-in for GaltaVia.FrameData.Domain.Station of the frame shell.
using System;
namespace GaltaVia.FrameData.Domain
{
    /// <summary>The station (installation) the device data was recorded on.</summary>
    public class Station
    {
        public string station_guid { get; set; }

        public string name { get; set; }
    }
}
