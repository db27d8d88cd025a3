// Stand-in for the common part of the FDT 2 standard's communication messages (Fdt.Communication):
// every request, response and abort message names the communication it belongs to.
using System;
using System.Runtime.Serialization;

namespace Fdt.Communication
{
    [DataContract]
    public abstract class CommunicationMessage
    {
        [DataMember(IsRequired = true)]
        public Guid CommunicationReference { get; set; }
    }
}
