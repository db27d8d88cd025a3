// Stand-in for OEMFDTContainer.Runtime.RuntimeFrameEvents of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>The events of the runtime frame.</summary>
    public class RuntimeFrameEvents
    {
        public event ProgressEventHandler Progress;
    }
}
