// Stand-in for Fdt.Dtm.BlockTypeInfo of the FDT 2 standard.
using System.Runtime.Serialization;
namespace Fdt.Dtm
{
    /// <summary>Carries the type information of a block type in a topology export.</summary>
    [DataContract]
    public class BlockTypeInfo
    {
    }
}
