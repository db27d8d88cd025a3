// Stand-in for OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility.ITopologyRecord of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility
{
    /// <summary>The stored data of one topology node of an FDT 1.2 project.</summary>
    public interface ITopologyRecord : IDBRecord
    {
        string NodeID { get; }

        byte[] LoadEngineeringData(string nodeId);

        void SaveEngineeringData(string nodeId, byte[] engineeringData);

        string LoadCustomAttributes(string nodeId);

        void SaveCustomAttributes(string nodeId, string customAttributesData);
    }
}
