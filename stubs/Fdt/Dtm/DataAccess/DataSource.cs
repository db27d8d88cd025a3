// Stand-in for Fdt.Dtm.DataAccess.DataSource of the FDT 2 standard: where the values a DTM shows
// come from.
using System.Runtime.Serialization;

namespace Fdt.Dtm.DataAccess
{
    [DataContract]
    public enum DataSource
    {
        [EnumMember]
        Instance,
        [EnumMember]
        Device,
    }
}
