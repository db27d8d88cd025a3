// Stand-in for Fdt.Dtm.Network.DeviceAddress<T> of the FDT 2 standard: a device address that
// carries its protocol-specific address.
using System;
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network
{
    [DataContract]
    public class DeviceAddress<T> : DeviceAddress where T : ProtocolDeviceAddress
    {
        public DeviceAddress(int id, T protocolAddress)
        {
            this.Id = id;
            this.ProtocolAddress = protocolAddress;
        }

        [DataMember(IsRequired = true)]
        public T ProtocolAddress { get; set; }

        public override String AddressText
        {
            get { return this.ProtocolAddress.AddressText; }
        }
    }
}
