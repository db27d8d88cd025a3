// Stand-in for Fdt.Communication.UnsubscribeResponse of the FDT 2 standard: the protocol-independent base of
// the answer to an unsubscribe request.
using System.Runtime.Serialization;

namespace Fdt.Communication
{
    [DataContract]
    public abstract class UnsubscribeResponse : CommunicationMessage
    {
    }
}
