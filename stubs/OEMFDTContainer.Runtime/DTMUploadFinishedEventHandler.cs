// Stand-in for OEMFDTContainer.Runtime.DTMUploadFinishedEventHandler of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Raised when an upload from the device finished.</summary>
    public delegate void DTMUploadFinishedEventHandler(object sender, string dtmId, bool success);
}
