/*
 * Request that pairs an invoke id, which goes to RequestBase, with a LiveScanningInfo data member
 * stored by the constructor.
 */
using Solreria.LordaRia.Dtm.Shared.Models;
using SydaRio.DtmManager.DtmUiMessages;
using System;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public class LS_StopPollingRequest:RequestBase
    {
        [DataMember]
        public LiveScanningInfo LS_Info { get; set; }

        public LS_StopPollingRequest(Guid invokeId,  LiveScanningInfo lsInfo) : base(invokeId)
        {
            // Null is stored without a check.
            LS_Info = lsInfo;
        }

     

    }
}
