// Stand-in for OEMFDTContainer.Runtime.DTMDownloadFinishedEventHandler of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Raised when a download to the device finished.</summary>
    public delegate void DTMDownloadFinishedEventHandler(object sender, string dtmId, bool success);
}
