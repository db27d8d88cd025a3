// Stand-in for Jigfdt.Fdt100.IDtmParameter of the FDT 1.2 COM interop assembly Jigfdt: the DTM interface reading and writing its parameter document.
namespace Jigfdt.Fdt100
{
    public interface IDtmParameter
    {
        string GetParameters(string parameterPath);
        bool SetParameters(string parameterPath, string FdtXmlDocument);
    }
}
