// Stand-in for OEMFDTContainer.Runtime.Callbacks.IEnvironmentWindow of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.Callbacks
{
    /// <summary>A window the environment opened for a DTM.</summary>
    public interface IEnvironmentWindow
    {
        bool Sizable { get; set; }

        object AddActiveXControl(string progId);

        void CloseWindow();

        void Resize(int height, int width);
    }
}
