// Stand-in for GaltaVia.FrameData.Domain.ZENVOTRO.Operation of the frame shell.
using System;
namespace GaltaVia.FrameData.Domain.ZENVOTRO
{
    /// <summary>The operation data set of a device read from its DTM.</summary>
    public class Operation
    {
        public string deviceid { get; set; }

        public DateTime createtime { get; set; }

        public string operationdata { get; set; }

        public string station_guid { get; set; }

        public string dtmid { get; set; }

        public string progid { get; set; }
    }
}
