// Stand-in for Fdt.Communication.TransactionRequest of the FDT 2 standard: the protocol-independent base of
// a request that carries one protocol transaction.
using System.Runtime.Serialization;

namespace Fdt.Communication
{
    [DataContract]
    public abstract class TransactionRequest : CommunicationMessage
    {
    }
}
