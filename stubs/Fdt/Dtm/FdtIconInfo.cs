// Stand-in for Fdt.Dtm.FdtIconInfo of the FDT 2 standard: names an icon a DTM provides and what it
// shows.
using System;
using System.Runtime.Serialization;

namespace Fdt.Dtm
{
    [DataContract]
    public class FdtIconInfo
    {
        public FdtIconInfo(String id)
        {
            this.Id = id;
        }

        [DataMember(IsRequired = true)]
        public String Id { get; set; }

        [DataMember]
        public SemanticInfo SemanticInfo { get; set; }
    }
}
