// Stand-in for OEMFDTContainer.Runtime.Callbacks.IClrExtensionManager of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.Callbacks
{
    /// <summary>Optional part of the environment: the CLR extension manager of the environment.</summary>
    public interface IClrExtensionManager
    {
    }
}
