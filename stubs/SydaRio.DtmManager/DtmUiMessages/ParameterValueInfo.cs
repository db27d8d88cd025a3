// Stand-in for SydaRio.DtmManager.DtmUiMessages.ParameterValueInfo of the outside DTM framework: one parameter of the DTM's
// dataset as a user interface shows it: value, translated label and unit, and the captions of an
// enumeration's entries.

using System.Runtime.Serialization;
using Fdt;

namespace SydaRio.DtmManager.DtmUiMessages
{
    [DataContract]
    public class ParameterValueInfo
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public object Value { get; set; }
        [DataMember] public string Label { get; set; }
        [DataMember] public string Unit { get; set; }
        [DataMember] public bool ReadOnly { get; set; }
        [DataMember] public FdtList<ParameterEntryInfo> Entries { get; set; }
    }
}
