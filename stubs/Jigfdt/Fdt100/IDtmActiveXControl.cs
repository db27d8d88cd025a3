// Stand-in for Jigfdt.Fdt100.IDtmActiveXControl of the FDT 1.2 COM interop assembly Jigfdt: the interface of a DTM's ActiveX user interface.
namespace Jigfdt.Fdt100
{
    public interface IDtmActiveXControl
    {
        bool Init(string invokeId, string functionCall, IDtm dtm);
        bool PrepareToRelease();
    }
}
