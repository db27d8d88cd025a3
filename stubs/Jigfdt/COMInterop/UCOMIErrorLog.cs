// Stand-in for Jigfdt.COMInterop.UCOMIErrorLog of the FDT 1.2 COM interop assembly Jigfdt: the COM IErrorLog a host hands to a persisting object.
namespace Jigfdt.COMInterop
{
    public interface UCOMIErrorLog
    {
    }
}
