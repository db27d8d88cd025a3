using Fdt.Dtm;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    /// <summary>
    /// 停止活体扫描事件
    /// </summary>
    [DataContract]
    public class LS_StopPollingEventData : DtmEventMessage
    {
    }
}
