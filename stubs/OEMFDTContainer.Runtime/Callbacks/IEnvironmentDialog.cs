// Stand-in for OEMFDTContainer.Runtime.Callbacks.IEnvironmentDialog of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.Callbacks
{
    /// <summary>A modal dialog the environment opened for a DTM.</summary>
    public interface IEnvironmentDialog : IEnvironmentWindow
    {
        void ShowModal();
    }
}
