// Stand-in for Jigfdt.Fdt100.IFdtActiveX of the FDT 1.2 COM interop assembly Jigfdt: the frame application's interface hosting DTM user interfaces.
namespace Jigfdt.Fdt100
{
    public interface IFdtActiveX
    {
        bool CloseActiveXControlRequest(string invokeId);
    }
}
