// Stand-in for Fdt.Communication.DisconnectRequest of the FDT 2 standard: the protocol-independent base of
// a request to close a communication.
using System.Runtime.Serialization;

namespace Fdt.Communication
{
    [DataContract]
    public abstract class DisconnectRequest : CommunicationMessage
    {
        [DataMember]
        public bool AbortPendingTransactions { get; set; }
    }
}
