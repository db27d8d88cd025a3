// Stand-in for Fdt.Dtm.Functions.FunctionInfo of the FDT 2 standard.
using System.Runtime.Serialization;
namespace Fdt.Dtm.Functions
{
    /// <summary>The functions a DTM offers.</summary>
    [DataContract]
    public class FunctionInfo
    {
        [DataMember]
        public FdtList<FunctionItem> Functions { get; set; }
    }
}
