// Stand-in for OEMFDTContainer.Runtime.Callbacks.ITopologyRecord2 of the outside OEM FDT container
// runtime: the stored data of one topology node.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface ITopologyRecord2
    {
        string NodeID { get; }

        byte[] LoadEngineeringData();

        void SaveEngineeringData(byte[] data);

        string LoadCustomAttributes();

        void SaveCustomAttributes(string xmlCustomAttributes);
    }
}
