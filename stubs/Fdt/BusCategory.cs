// Stand-in for Fdt.BusCategory of the FDT 2 standard: a protocol a device type supports or needs,
// named by its protocol id and name, with the way it takes part in communication.
using System;
using System.Runtime.Serialization;

namespace Fdt
{
    [DataContract]
    public class BusCategory : FdtDatatype<BusCategory>
    {
        [DataContract]
        public enum CategoryType
        {
            [EnumMember]
            Protocol,

            [EnumMember]
            Physical,

            [EnumMember]
            Subnetwork
        }

        public BusCategory(Guid protocolId, String protocolName, CategoryType communicationType)
        {
            this.ProtocolId = protocolId;
            this.ProtocolName = protocolName;
            this.CommunicationType = communicationType;
        }

        [DataMember(IsRequired = true)]
        public Guid ProtocolId { get; set; }

        [DataMember(IsRequired = true)]
        public String ProtocolName { get; set; }

        [DataMember(IsRequired = true)]
        public CategoryType CommunicationType { get; set; }
    }
}
