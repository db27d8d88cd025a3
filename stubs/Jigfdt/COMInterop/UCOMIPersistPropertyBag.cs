// Stand-in for Jigfdt.COMInterop.UCOMIPersistPropertyBag of the FDT 1.2 COM interop assembly Jigfdt: the COM IPersistPropertyBag interface.
namespace Jigfdt.COMInterop
{
    public interface UCOMIPersistPropertyBag
    {
        void InitNew();
        void Load(UCOMIPropertyBag pPropBag, UCOMIErrorLog pErrorLog);
        void Save(UCOMIPropertyBag pPropBag, bool fClearDirty, bool fSaveAllProperties);
    }
}
