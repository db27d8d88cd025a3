// Stand-in for OEMFDTContainer.Runtime.Callbacks.IEnvironmentWindowCallback of the outside OEM FDT container runtime.
using Fdt.Dtm.Ui;
namespace OEMFDTContainer.Runtime.Callbacks
{
    /// <summary>The DTM side of a window the environment opened for it.</summary>
    public interface IEnvironmentWindowCallback
    {
        object UiStatus { get; }

        IStandardActions StandardActions { get; }

        IApplicationSpecificActions CustomActions { get; }

        void CloseRequest(bool forced);
    }
}
