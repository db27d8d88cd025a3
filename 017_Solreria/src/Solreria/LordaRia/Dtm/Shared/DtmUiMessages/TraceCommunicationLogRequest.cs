/*
 * Request with no payload of its own; its constructor only passes the invoke id to RequestBase.
 */
using SydaRio.DtmManager.DtmUiMessages;
using System;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    /// <summary>
    /// 打开报文收发日志开始请求
    /// </summary>
    [DataContract]
    public  class TraceCommunicationLogRequest: RequestBase 
    {
        public TraceCommunicationLogRequest(Guid invokeId) : base(invokeId)
        {
            
        }
    }
}
