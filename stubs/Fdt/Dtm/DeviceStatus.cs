// Stand-in for Fdt.Dtm.DeviceStatus of the FDT 2 standard: the status a DTM read from its device.
using System.Runtime.Serialization;

namespace Fdt.Dtm
{
    [DataContract]
    public class DeviceStatus
    {
    }
}
