/*
 * Serializable enum starting at 1, so a default value of 0 is neither member.
 */
using System.Runtime.Serialization;

namespace Tutorial.Communication.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public enum AddressChangedState
    {
        [EnumMember]
        Modified = 1,

        [EnumMember]
        NonModified = 2
    }
}
