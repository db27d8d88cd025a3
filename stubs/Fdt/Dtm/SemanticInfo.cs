// Stand-in for Fdt.Dtm.SemanticInfo of the FDT 2 standard: what an item means, as a semantic id
// within an application domain.
using System;
using System.Runtime.Serialization;

namespace Fdt.Dtm
{
    [DataContract]
    public class SemanticInfo
    {
        public SemanticInfo(String applicationDomain, String semanticId)
        {
            this.ApplicationDomain = applicationDomain;
            this.SemanticId = semanticId;
        }

        [DataMember(IsRequired = true)]
        public String ApplicationDomain { get; set; }

        [DataMember(IsRequired = true)]
        public String SemanticId { get; set; }
    }
}
