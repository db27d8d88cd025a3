// Stand-in for OEMFDTContainer.Runtime.Callbacks.IDTMInstanceDataRecord of the outside OEM FDT
// container runtime: one keyed data set of a DTM.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IDTMInstanceDataRecord
    {
        string Key { get; }

        string Descriptor { get; }

        byte[] ReadData();

        void WriteData(byte[] data);
    }
}
