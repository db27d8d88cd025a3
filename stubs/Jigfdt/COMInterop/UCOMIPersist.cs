// Stand-in for Jigfdt.COMInterop.UCOMIPersist of the FDT 1.2 COM interop assembly Jigfdt: the COM IPersist interface.
namespace Jigfdt.COMInterop
{
    public interface UCOMIPersist
    {
        void GetClassID(out System.Guid pClassID);
    }
}
