/*
 * Serializable enum starting at 1, so the default 0 matches no member.
 */
using System.Runtime.Serialization;

namespace Tutorial.Communication.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public enum SetChildAddressInfosMode
    {
        [EnumMember]
        Apply = 1,

        [EnumMember]
        Discard = 2
    }
}
