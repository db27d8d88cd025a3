// Stand-in for Fdt.Communication.ConnectRequest of the FDT 2 standard: the protocol-independent
// base of a connect request, made by the DTM with the given system tag for one protocol.
using System;
using System.Runtime.Serialization;

namespace Fdt.Communication
{
    [DataContract]
    public abstract class ConnectRequest : CommunicationMessage
    {
        [DataMember(IsRequired = true)]
        public Guid DtmSystemTag { get; set; }

        public abstract Guid ProtocolId { get; }
    }
}
