// Stand-in for OEMFDTContainer.Runtime.Callbacks.IEnvironmentCommChannels of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.Callbacks
{
    /// <summary>Optional part of the environment: communication channels the environment offers to DTMs.</summary>
    public interface IEnvironmentCommChannels
    {
    }
}
