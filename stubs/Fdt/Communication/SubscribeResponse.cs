// Stand-in for Fdt.Communication.SubscribeResponse of the FDT 2 standard: the protocol-independent base of
// the answer to a subscribe request.
using System.Runtime.Serialization;

namespace Fdt.Communication
{
    [DataContract]
    public abstract class SubscribeResponse : CommunicationMessage
    {
    }
}
