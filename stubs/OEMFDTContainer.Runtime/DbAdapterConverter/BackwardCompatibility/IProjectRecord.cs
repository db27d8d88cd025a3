// Stand-in for OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility.IProjectRecord of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility
{
    /// <summary>One project of an FDT 1.2 project database.</summary>
    public interface IProjectRecord : IDBRecord
    {
        string ProjectID { get; }

        string ProjectName { get; }

        IDTMTable DTMTable { get; }

        ITopologyTable TopologyTable { get; }

        void DeleteProjectRecord(string projectId);

        byte[] LoadEngineeringData(string projectId);

        void SaveEngineeringData(string projectId, byte[] projectData);

        string LoadCustomAttributes(string projectId);

        void SaveCustomAttributes(string projectId, string xmlCustomAttributes);
    }
}
