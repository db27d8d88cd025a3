// Stand-in for OEMFDTContainer.Runtime.ProgressEventHandler of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Reports the progress of a project, topology or DTM operation.</summary>
    public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);
}
