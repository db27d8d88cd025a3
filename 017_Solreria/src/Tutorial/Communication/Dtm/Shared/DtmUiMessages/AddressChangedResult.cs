/*
 * Serializable enum whose members start at 1, so the default value 0 matches no member.
 */
using System.Runtime.Serialization;

namespace Tutorial.Communication.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public enum AddressChangedResult
    {
        [EnumMember]
        OK = 1,

        [EnumMember]
        Cancelled = 2
    }
}
