// Stand-in for Fdt.Frame.ImportExport.CommunicationChannelNode of the FDT 2 standard.
using System.Runtime.Serialization;
namespace Fdt.Frame.ImportExport
{
    /// <summary>One communication channel of an exported DTM with the DTMs below it.</summary>
    [DataContract]
    public class CommunicationChannelNode
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public string Descriptor { get; set; }

        [DataMember]
        public FdtList<DtmNode> ChildDtmNodes { get; set; }
    }
}
