// Stand-in for OEMFDTContainer.Runtime.Callbacks.IEnvironment of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.Callbacks
{
    /// <summary>What the host application offers the runtime: its GUI, database and optional parts.</summary>
    public interface IEnvironment
    {
        IEnvironmentGui EnvironmentGui { get; }

        IEnvironmentCommChannels EnvironmentCommChannels { get; }

        IDTMCallbackInterceptor CallbackInterceptor { get; }

        IMultiUserEnvironment MultiUserEnvironment { get; }

        IDBAdapter2 Database { get; }

        IClrExtensionManager ClrExtensionManager { get; }

        ICustomBusAddressProvider CustomBusAddressProvider { get; }
    }
}
