/*
 * Request that passes its invoke id to RequestBase and carries a LiveScanningInfo object as a
 * serialized data member.
 */
using Solreria.LordaRia.Dtm.Shared.Models;
using SydaRio.DtmManager.DtmUiMessages;
using System;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    /// <summary>
    /// 开始轮询请求
    /// </summary>
    [DataContract]
    public class LS_StartPollingRequest: RequestBase
    {
        [DataMember]
        public LiveScanningInfo LS_Info { get; set; }

        /// <summary>
        /// The info object is stored exactly as given; null is accepted.
        /// </summary>
        public LS_StartPollingRequest(Guid invokeId,  LiveScanningInfo lsInfo) : base(invokeId)
        {
            this.LS_Info = lsInfo;
        }
    }
}
