// Stand-in for Fdt.Dtm.Functions.FunctionItem of the FDT 2 standard.
using System.Runtime.Serialization;
namespace Fdt.Dtm.Functions
{
    /// <summary>One entry of the function tree a DTM offers.</summary>
    [DataContract]
    public abstract class FunctionItem
    {
        [DataMember]
        public string Label { get; set; }
    }
}
