// Stand-in for Fdt.Communication.DisconnectResponse of the FDT 2 standard: the protocol-independent base of
// the answer to a disconnect request.
using System.Runtime.Serialization;

namespace Fdt.Communication
{
    [DataContract]
    public abstract class DisconnectResponse : CommunicationMessage
    {
    }
}
