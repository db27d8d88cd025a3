// Stand-in for Fdt.Datatypes.IECDatatype of the FDT 2 standard: the IEC 61131 data type of a
// process value.
using System.Runtime.Serialization;

namespace Fdt.Datatypes
{
    [DataContract]
    public enum IECDatatype
    {
        [EnumMember]
        FLOAT
    }
}
