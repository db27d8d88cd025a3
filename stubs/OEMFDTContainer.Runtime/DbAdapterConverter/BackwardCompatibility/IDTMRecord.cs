// Stand-in for OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility.IDTMRecord of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility
{
    /// <summary>The stored data of one DTM of an FDT 1.2 project.</summary>
    public interface IDTMRecord : IDBRecord
    {
        string DTMID { get; }

        byte[] LoadDTMData(string dtmId);

        void SaveDTMData(string dtmId, byte[] configurationData);

        byte[] LoadEngineeringData(string dtmId);

        void SaveEngineeringData(string dtmId, byte[] engineeringData);

        string LoadCustomAttributes(string dtmId);

        void SaveCustomAttributes(string dtmId, string customAttributesData);
    }
}
