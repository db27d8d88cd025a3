// Stand-in for OEMFDTContainer.Runtime.IRuntimeFrame of the outside OEM FDT container runtime.
using OEMFDTContainer.Runtime.Callbacks;
namespace OEMFDTContainer.Runtime
{
    /// <summary>The started runtime: it creates and opens projects and gives the DTM catalogue.</summary>
    public interface IRuntimeFrame
    {
        RuntimeFrameEvents Events { get; }

        void Start(IEnvironment environment, UserInformation userInformation, ILogEventListener logEventListener);

        FDTValidator CreateFdtValidator(string schemaPath, bool validateAlways);

        IDTMCatalog GetDTMCatalog(DataAccessModeEnum dataAccessMode, ILogEventListener logEventListener);

        IFrameProject CreateProject(string projectName, IEnvironment environment, ILogEventListener logEventListener);

        IFrameProject OpenProject(string projectName, IEnvironment environment, DataAccessModeEnum dataAccessMode, UserInformation userInformation, out UserInformation[] competitiveUsers, ILogEventListener logEventListener);
    }
}
