// Stand-in for OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility.IDTMTable of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility
{
    /// <summary>The DTM records of an FDT 1.2 project.</summary>
    public interface IDTMTable
    {
        IDTMRecord this[int index] { get; }

        IDTMRecord this[string dtmId] { get; }

        IDTMRecord Add(string dtmId);

        int Count();

        void RemoveDTM(string dtmId);
    }
}
