// Stand-in for OEMFDTContainer.Runtime.DTMStateEnum of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>The life state of a DTM; the order matters (states from Online on are connected).</summary>
    public enum DTMStateEnum
    {
        NotLoaded = 0,
        Loaded = 1,
        Offline = 2,
        Online = 3,
        Busy = 4
    }
}
