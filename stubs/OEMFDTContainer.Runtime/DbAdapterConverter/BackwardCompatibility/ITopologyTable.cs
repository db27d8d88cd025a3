// Stand-in for OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility.ITopologyTable of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility
{
    /// <summary>The topology records of an FDT 1.2 project.</summary>
    public interface ITopologyTable
    {
        ITopologyRecord this[int index] { get; }

        ITopologyRecord this[string nodeId] { get; }

        ITopologyRecord Add(string nodeId);

        int Count();

        void Remove(string nodeId);
    }
}
