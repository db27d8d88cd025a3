// Stand-in for SydaRio.DtmManager.DtmUiMessages.GetParameterValuesRequest of the outside DTM framework: asks the business
// logic for the parameters a page shows, by id.

using System;
using System.Runtime.Serialization;
using Fdt;

namespace SydaRio.DtmManager.DtmUiMessages
{
    [DataContract]
    public class GetParameterValuesRequest : RequestBase
    {
        public GetParameterValuesRequest(Guid invokeId, FdtList<string> parameterIds)
            : base(invokeId)
        {
            ParameterIds = parameterIds;
        }

        [DataMember]
        public FdtList<string> ParameterIds { get; set; }
    }
}
