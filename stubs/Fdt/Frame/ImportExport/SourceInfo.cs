// Stand-in for Fdt.Frame.ImportExport.SourceInfo of the FDT 2 standard.
using System.Runtime.Serialization;
namespace Fdt.Frame.ImportExport
{
    /// <summary>The source (project) a topology export was taken from.</summary>
    [DataContract]
    public class SourceInfo
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Label { get; set; }
    }
}
