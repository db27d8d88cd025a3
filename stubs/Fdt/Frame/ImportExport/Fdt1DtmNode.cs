// Stand-in for Fdt.Frame.ImportExport.Fdt1DtmNode of the FDT 2 standard.
using System.Runtime.Serialization;
namespace Fdt.Frame.ImportExport
{
    /// <summary>An exported FDT 1.2 DTM: its DTM information XML and its data set XML.</summary>
    [DataContract]
    public class Fdt1DtmNode : DtmNode
    {
        [DataMember]
        public string DtmInfoXml { get; set; }

        [DataMember]
        public string Dataset { get; set; }
    }
}
