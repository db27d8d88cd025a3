// Stand-in for OEMFDTContainer.Runtime.DTMErrorEventHandler of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Raised when a DTM reports an error.</summary>
    public delegate void DTMErrorEventHandler(object sender, string dtmId, string message);
}
