/*
 * Request that passes its invoke id to RequestBase.
 */
using SydaRio.DtmManager.DtmUiMessages;
using System;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    /// <summary>
    /// 获取版本列表请求
    /// </summary>
    [DataContract]
    public class VersionRequest : RequestBase 
    {
        /// <summary>
        /// 服务器vm 只使用一台服务器
        /// </summary>
        [DataMember]
        public string ServerUri { get; set; }

        /// <summary>
        /// ServerUri is not set here, so it stays null until the caller assigns it.
        /// </summary>
        public VersionRequest(Guid invokeId) : base(invokeId)
        {

        }
    }
}
