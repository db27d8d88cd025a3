// Stand-in for OEMFDTContainer.Runtime.Callbacks.IDTMRecord2 of the outside OEM FDT container
// runtime: the stored data of one DTM instance.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IDTMRecord2
    {
        string DTMID { get; }

        IDTMInstanceData InstanceData { get; }

        byte[] LoadEngineeringData();

        void SaveEngineeringData(byte[] data);

        string LoadCustomAttributes();

        void SaveCustomAttributes(string xmlCustomAttributes);
    }
}
