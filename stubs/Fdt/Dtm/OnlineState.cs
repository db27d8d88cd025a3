// Stand-in for Fdt.Dtm.OnlineState of the FDT 2 standard: the connection state of a DTM to its
// device.
using System.Runtime.Serialization;

namespace Fdt.Dtm
{
    [DataContract]
    public enum OnlineState
    {
        [EnumMember]
        Offline,
        [EnumMember]
        OnlineRequested,
        [EnumMember]
        Online,
        [EnumMember]
        OfflineRequested,
    }
}
