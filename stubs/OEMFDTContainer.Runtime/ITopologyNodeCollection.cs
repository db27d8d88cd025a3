// Stand-in for OEMFDTContainer.Runtime.ITopologyNodeCollection of the outside OEM FDT container runtime.
using System.Collections;
using System.Collections.Generic;
namespace OEMFDTContainer.Runtime
{
    /// <summary>A read-only collection of topology nodes, by position or node id.</summary>
    public interface ITopologyNodeCollection : IEnumerable<ITopologyNode>
    {
        ITopologyNode this[int index] { get; }

        ITopologyNode this[string nodeId] { get; }

        bool Contains(string nodeId);

        int Count();

        new IEnumerator GetEnumerator();
    }
}
