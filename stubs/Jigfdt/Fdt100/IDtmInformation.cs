// Stand-in for Jigfdt.Fdt100.IDtmInformation of the FDT 1.2 COM interop assembly Jigfdt: the DTM's device type information interface.
namespace Jigfdt.Fdt100
{
    public interface IDtmInformation
    {
        string GetInformation();
    }
}
