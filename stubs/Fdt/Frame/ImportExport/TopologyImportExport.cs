// Stand-in for Fdt.Frame.ImportExport.TopologyImportExport of the FDT 2 standard.
using System.Runtime.Serialization;
namespace Fdt.Frame.ImportExport
{
    /// <summary>An exported topology: where it came from and its root DTMs.</summary>
    [DataContract]
    public class TopologyImportExport
    {
        [DataMember]
        public SourceInfo SourceInfo { get; set; }

        [DataMember]
        public FdtList<DtmNode> DtmNodes { get; set; }
    }
}
