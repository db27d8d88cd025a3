// Stand-in for Fdt.Dtm.Ui.ModificationInDtm of the FDT 2 standard: whether a DTM instance holds
// unsaved changes.
using System.Runtime.Serialization;

namespace Fdt.Dtm.Ui
{
    [DataContract]
    public enum ModificationInDtm
    {
        [EnumMember]
        NotModified,
        [EnumMember]
        Modified,
    }
}
