/*
 * Response extending DtmResponseMessage whose only data member is an array of LiveScanningInfo
 * entries.
 */
using Fdt.Dtm;
using Solreria.LordaRia.Dtm.Shared.Models;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public class ScanningDevResponse:DtmResponseMessage
    {
        [DataMember]
        public LiveScanningInfo[]  DevInfos { get; set; }
    }
}
