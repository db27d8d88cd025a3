// Stand-in for OEMFDTContainer.Runtime.Callbacks.IMultiUserEnvironment of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.Callbacks
{
    /// <summary>Optional part of the environment: multi-user support of the environment.</summary>
    public interface IMultiUserEnvironment
    {
    }
}
