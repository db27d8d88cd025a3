// Stand-in for Fdt.Communication.ConnectResponse of the FDT 2 standard: the protocol-independent base of
// the answer to a connect request.
using System.Runtime.Serialization;

namespace Fdt.Communication
{
    [DataContract]
    public abstract class ConnectResponse : CommunicationMessage
    {
    }
}
