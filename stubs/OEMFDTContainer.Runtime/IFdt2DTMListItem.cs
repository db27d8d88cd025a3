// Stand-in for OEMFDTContainer.Runtime.IFdt2DTMListItem of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>A DTM list item of an FDT 2 DTM, which starts asynchronously.</summary>
    public interface IFdt2DTMListItem : IDTMListItem
    {
        void WaitForRunningState();
    }
}
