// Stand-in for OEMFDTContainer.Runtime.Callbacks.ICustomBusAddressProvider of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.Callbacks
{
    /// <summary>Optional part of the environment: bus addresses the environment chooses itself.</summary>
    public interface ICustomBusAddressProvider
    {
    }
}
