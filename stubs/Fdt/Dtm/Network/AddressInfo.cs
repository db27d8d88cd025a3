// Stand-in for Fdt.Dtm.Network.AddressInfo of the FDT 2 standard: the addresses a DTM has on the bus
// of one protocol.
using System;
using System.Runtime.Serialization;

namespace Fdt.Dtm.Network
{
    [DataContract]
    public class AddressInfo
    {
        public AddressInfo(Guid protocolId)
        {
            ProtocolId = protocolId;
            DeviceAddresses = new FdtList<DeviceAddress>();
        }

        [DataMember(IsRequired = true)]
        public Guid ProtocolId { get; set; }

        [DataMember]
        public FdtList<DeviceAddress> DeviceAddresses { get; set; }
    }
}
