// Stand-in for SydaRio.DtmManager.DtmUiMessages.ApplyChangesRequest of the outside DTM framework: asks the business logic to keep the changes made in a user interface.

using System;
using System.Runtime.Serialization;

namespace SydaRio.DtmManager.DtmUiMessages
{
    [DataContract]
    public class ApplyChangesRequest : RequestBase
    {
        public ApplyChangesRequest(Guid invokeId)
            : base(invokeId)
        {
        }
    }
}
