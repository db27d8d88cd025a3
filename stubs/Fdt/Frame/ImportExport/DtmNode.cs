// Stand-in for Fdt.Frame.ImportExport.DtmNode of the FDT 2 standard.
using System;
using System.Runtime.Serialization;
namespace Fdt.Frame.ImportExport
{
    /// <summary>One DTM of an exported topology with its communication channels.</summary>
    [DataContract]
    [KnownType(typeof(Fdt1DtmNode))]
    public abstract class DtmNode
    {
        [DataMember]
        public string DtmSystemGuiLabel { get; set; }

        [DataMember]
        public Guid DtmSystemTag { get; set; }

        [DataMember]
        public FdtList<CommunicationChannelNode> ChannelNodes { get; set; }
    }
}
