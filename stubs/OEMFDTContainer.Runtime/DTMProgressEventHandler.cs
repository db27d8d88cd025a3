// Stand-in for OEMFDTContainer.Runtime.DTMProgressEventHandler of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Reports the progress of a DTM operation.</summary>
    public delegate void DTMProgressEventHandler(object sender, string dtmId, int progress, string message, bool show);
}
