// Stand-in for Jigfdt.Fdt100.IFdtEvents of the FDT 1.2 COM interop assembly Jigfdt: the interface through which the frame tells a DTM of data set and parameter events.
namespace Jigfdt.Fdt100
{
    public interface IFdtEvents
    {
        void OnChildParameterChanged(string systemTag);
        void OnLockDataSet(string systemTag, string userName);
        void OnParameterChanged(string systemTag, string parameter);
        bool OnUnlockDataSet(string systemTag, string userName);
    }
}
