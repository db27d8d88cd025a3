// Stand-in for Fdt.Dtm.DeviceScanInfo of the FDT 2 standard: one device a bus scan found, whatever
// the protocol.
using System.Runtime.Serialization;

namespace Fdt.Dtm
{
    [DataContract]
    public abstract class DeviceScanInfo
    {
    }
}
