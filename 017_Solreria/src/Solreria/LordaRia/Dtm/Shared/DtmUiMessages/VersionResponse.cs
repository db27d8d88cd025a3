/*
 * Response extending DtmResponseMessage whose only data member is a list of version strings.
 */
using Fdt.Dtm;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public class VersionResponse : DtmResponseMessage
    {
        /// <summary>
        /// 所有版本列表
        /// </summary>
        [DataMember]
        public List<string> Versions { get; set; }
    }
}
