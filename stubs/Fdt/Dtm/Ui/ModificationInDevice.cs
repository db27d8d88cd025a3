// Stand-in for Fdt.Dtm.Ui.ModificationInDevice of the FDT 2 standard: whether the device holds
// changes not yet read back by the DTM.
using System.Runtime.Serialization;

namespace Fdt.Dtm.Ui
{
    [DataContract]
    public enum ModificationInDevice
    {
        [EnumMember]
        NotModified,
        [EnumMember]
        Modified,
    }
}
