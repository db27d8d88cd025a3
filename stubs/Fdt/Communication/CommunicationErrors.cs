// Stand-in for Fdt.Communication.CommunicationErrors of the FDT 2 standard: why a communication
// request failed; only the values the project's files name.
using System.Runtime.Serialization;

namespace Fdt.Communication
{
    [DataContract]
    public enum CommunicationErrors
    {
        [EnumMember]
        CommunicationErrorOther,

        [EnumMember]
        CommunicationErrorTransactionAborted
    }
}
