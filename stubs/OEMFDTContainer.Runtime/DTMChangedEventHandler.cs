// Stand-in for OEMFDTContainer.Runtime.DTMChangedEventHandler of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Raised when a DTM changed.</summary>
    public delegate void DTMChangedEventHandler(object sender, string dtmId);
}
