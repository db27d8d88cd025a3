// Stand-in for OEMFDTContainer.Runtime.Callbacks.ITopologyTable2 of the outside OEM FDT container
// runtime: the topology nodes of one stored project.
using System.Collections.Generic;

namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface ITopologyTable2 : IEnumerable<ITopologyRecord2>
    {
        ITopologyRecord2 this[int index] { get; }

        ITopologyRecord2 this[string nodeId] { get; }

        ITopologyRecord2 Add(string nodeId);

        void Remove(string nodeId);
    }
}
