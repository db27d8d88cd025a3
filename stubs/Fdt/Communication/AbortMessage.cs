// Stand-in for Fdt.Communication.AbortMessage of the FDT 2 standard: the protocol-independent base
// of an abort message, sent when a communication ends without its response; it carries why.
using System.Runtime.Serialization;

namespace Fdt.Communication
{
    [DataContract]
    public abstract class AbortMessage : CommunicationMessage
    {
        [DataMember]
        public FdtList<AbortDetails> Details { get; set; }
    }
}
