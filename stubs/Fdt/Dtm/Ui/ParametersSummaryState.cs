// Stand-in for Fdt.Dtm.Ui.ParametersSummaryState of the FDT 2 standard: the summed-up validity of
// the parameters a DTM user interface shows.
using System.Runtime.Serialization;

namespace Fdt.Dtm.Ui
{
    [DataContract]
    public enum ParametersSummaryState
    {
        [EnumMember]
        Valid,
        [EnumMember]
        Invalid,
    }
}
