// Stand-in for Jigfdt.COMInterop.UCOMIPropertyBag of the FDT 1.2 COM interop assembly Jigfdt: the COM IPropertyBag a host hands to a persisting object.
namespace Jigfdt.COMInterop
{
    public interface UCOMIPropertyBag
    {
        void Read(string pszPropName, out object pVar, UCOMIErrorLog pErrorLog);
        void Write(string pszPropName, ref object pVar);
    }
}
