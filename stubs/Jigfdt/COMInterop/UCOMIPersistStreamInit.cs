// Stand-in for Jigfdt.COMInterop.UCOMIPersistStreamInit of the FDT 1.2 COM interop assembly Jigfdt: the COM IPersistStreamInit interface.
namespace Jigfdt.COMInterop
{
    public interface UCOMIPersistStreamInit
    {
        void GetSizeMax(out long pcbSize);
        void InitNew();
        int IsDirty();
        void Load(System.Runtime.InteropServices.UCOMIStream pStm);
        void Save(System.Runtime.InteropServices.UCOMIStream pStm, bool fClearDirty);
    }
}
