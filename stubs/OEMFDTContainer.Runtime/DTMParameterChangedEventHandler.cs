// Stand-in for OEMFDTContainer.Runtime.DTMParameterChangedEventHandler of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Raised when a DTM parameter changed.</summary>
    public delegate void DTMParameterChangedEventHandler(object sender, string dtmId);
}
