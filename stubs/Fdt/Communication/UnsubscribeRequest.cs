// Stand-in for Fdt.Communication.UnsubscribeRequest of the FDT 2 standard: the protocol-independent base of
// a request to stop receiving unsolicited messages.
using System.Runtime.Serialization;

namespace Fdt.Communication
{
    [DataContract]
    public abstract class UnsubscribeRequest : CommunicationMessage
    {
    }
}
