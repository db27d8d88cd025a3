// Stand-in for Fdt.Dtm.DtmCategory of the FDT 2 standard.
namespace Fdt.Dtm
{
    /// <summary>The kind of a DTM.</summary>
    public enum DtmCategory
    {
        Device,
        Gateway,
        Communication,
        CompositeDevice,
        Module,
        BlockTypeManager
    }
}
