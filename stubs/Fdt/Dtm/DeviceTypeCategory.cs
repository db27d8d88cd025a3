// Stand-in for Fdt.Dtm.DeviceTypeCategory of the FDT 2 standard: whether a device type is a whole
// device or a part of one.
using System.Runtime.Serialization;

namespace Fdt.Dtm
{
    [DataContract]
    public enum DeviceTypeCategory
    {
        [EnumMember]
        Device
    }
}
