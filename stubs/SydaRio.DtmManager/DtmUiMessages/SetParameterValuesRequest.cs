// Stand-in for SydaRio.DtmManager.DtmUiMessages.SetParameterValuesRequest of the outside DTM framework: hands the values
// changed in a page to the business logic.

using System;
using System.Runtime.Serialization;
using Fdt;

namespace SydaRio.DtmManager.DtmUiMessages
{
    [DataContract]
    public class SetParameterValuesRequest : RequestBase
    {
        public SetParameterValuesRequest(Guid invokeId, FdtList<ParameterValueInfo> values)
            : base(invokeId)
        {
            Values = values;
        }

        [DataMember]
        public FdtList<ParameterValueInfo> Values { get; set; }
    }
}
