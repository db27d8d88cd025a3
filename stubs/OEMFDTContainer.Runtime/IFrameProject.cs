// Stand-in for OEMFDTContainer.Runtime.IFrameProject of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>An open project: its DTM list, topology and custom attributes.</summary>
    public interface IFrameProject
    {
        string ProjectID { get; }

        string ProjectName { get; }

        UserInformation UserInfo { get; }

        DataAccessModeEnum DataAccessMode { get; }

        IDTMList DTMs { get; }

        ITopology Topology { get; }

        ICustomAttributes CustomAttributes { get; }

        FrameProjectEvents Events { get; }

        void Save();

        void DisposeRequest(bool forced);
    }
}
