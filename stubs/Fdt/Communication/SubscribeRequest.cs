// Stand-in for Fdt.Communication.SubscribeRequest of the FDT 2 standard: the protocol-independent base of
// a request to receive the device's unsolicited messages.
using System.Runtime.Serialization;

namespace Fdt.Communication
{
    [DataContract]
    public abstract class SubscribeRequest : CommunicationMessage
    {
    }
}
