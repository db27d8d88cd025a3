// Stand-in for Fdt.Dtm.Network.DeviceAddressSettingResult of the FDT 2 standard: the outcome of
// setting one child's bus address.
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network
{
    [DataContract]
    public enum DeviceAddressSettingResult
    {
        [EnumMember]
        NoError,

        [EnumMember]
        Error
    }
}
