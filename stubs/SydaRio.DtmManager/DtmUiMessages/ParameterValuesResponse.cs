// Stand-in for SydaRio.DtmManager.DtmUiMessages.ParameterValuesResponse of the outside DTM framework: the parameters as the
// business logic holds them after a get or set.

using System.Runtime.Serialization;
using Fdt;
using Fdt.Dtm;

namespace SydaRio.DtmManager.DtmUiMessages
{
    [DataContract]
    public class ParameterValuesResponse : DtmResponseMessage
    {
        [DataMember]
        public FdtList<ParameterValueInfo> Values { get; set; }
    }
}
