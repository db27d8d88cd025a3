// Stand-in for Fdt.Dtm.CommunicationCapability of the FDT 2 standard: whether a device type brings
// its own communication.
using System.Runtime.Serialization;

namespace Fdt.Dtm
{
    [DataContract]
    public enum CommunicationCapability
    {
        [EnumMember]
        NoBuildInCommunication
    }
}
