// Stand-in for SydaRio.DtmManager.DtmUiMessages.ParameterEntryInfo of the outside DTM framework: one entry of an enumeration
// parameter as a user interface shows it.

using System.Runtime.Serialization;

namespace SydaRio.DtmManager.DtmUiMessages
{
    [DataContract]
    public class ParameterEntryInfo
    {
        [DataMember] public int Value { get; set; }
        [DataMember] public string Caption { get; set; }
    }
}
