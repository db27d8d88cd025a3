// Stand-in for OEMFDTContainer.Runtime.Callbacks.IDTMCallbackInterceptor of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.Callbacks
{
    /// <summary>Optional part of the environment: callbacks the environment takes over from the runtime.</summary>
    public interface IDTMCallbackInterceptor
    {
    }
}
