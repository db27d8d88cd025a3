// Stand-in for Fdt.Dtm.Network.DeviceAddress of the FDT 2 standard: a device address as the frame
// handles it, whatever the protocol; Id numbers it within its list.
using System;
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network
{
    [DataContract]
    public abstract class DeviceAddress
    {
        [DataMember(IsRequired = true)]
        public int Id { get; set; }

        public abstract String AddressText { get; }
    }
}
