// Stand-in for Fdt.Datatypes.EnumInfo of the FDT 2 standard: the entries of an enumerated data
// type.
using System.Runtime.Serialization;

namespace Fdt.Datatypes
{
    [DataContract]
    public class EnumInfo
    {
    }
}
