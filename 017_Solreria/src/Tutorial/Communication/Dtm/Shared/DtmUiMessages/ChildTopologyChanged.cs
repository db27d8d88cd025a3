/*
 * Serializable enum with three members numbered from 1, so the default value 0 matches none of
 * them.
 */
using Fdt.Dtm;
using System.Runtime.Serialization;

namespace Tutorial.Communication.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public enum ChildTopologyChanged
    {
        [EnumMember]
        Add = 1,

        [EnumMember]
        Remove = 2,

        [EnumMember]
        Modified = 3
    }
}
