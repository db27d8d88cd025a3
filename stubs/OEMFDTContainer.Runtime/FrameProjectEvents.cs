// Stand-in for OEMFDTContainer.Runtime.FrameProjectEvents of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>The events of a project.</summary>
    public class FrameProjectEvents
    {
        public event ProgressEventHandler Progress;

        public void OnProgress(object sender, ProgressEventArgs e)
        {
            Progress?.Invoke(sender, e);
        }
    }
}
