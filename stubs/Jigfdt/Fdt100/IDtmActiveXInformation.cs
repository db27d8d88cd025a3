// Stand-in for Jigfdt.Fdt100.IDtmActiveXInformation of the FDT 1.2 COM interop assembly Jigfdt: the DTM interface naming the ActiveX user interface of a function.
namespace Jigfdt.Fdt100
{
    public interface IDtmActiveXInformation
    {
        string GetActiveXGuid(string functionCall);
        string GetActiveXProgId(string functionCall);
    }
}
