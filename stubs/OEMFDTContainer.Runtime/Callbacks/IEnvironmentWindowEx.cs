// Stand-in for OEMFDTContainer.Runtime.Callbacks.IEnvironmentWindowEx of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.Callbacks
{
    /// <summary>An environment window that hosts .NET controls of a DTM.</summary>
    public interface IEnvironmentWindowEx : IEnvironmentWindow
    {
        string DTMID { get; }

        string FunctionID { get; }

        string Caption { get; }

        bool IsDefaultWindow { get; }

        void AddControl(object userControl);

        void CloseRequest(bool force);
    }
}
