// Stand-in for Fdt.Communication.TransactionResponse of the FDT 2 standard: the protocol-independent base of
// the answer to a transaction request.
using System.Runtime.Serialization;

namespace Fdt.Communication
{
    [DataContract]
    public abstract class TransactionResponse : CommunicationMessage
    {
        [DataMember]
        public CommunicationError ErrorInformation { get; set; }
    }
}
