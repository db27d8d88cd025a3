// Stand-in for the OEM FDT container runtime's implementation of ITopologyNodeCollection: a
// snapshot of topology nodes in their order.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace OEMFDTContainer.Runtime.Impl
{
    internal class TopologyNodeCollection : ITopologyNodeCollection
    {
        private readonly List<ITopologyNode> _nodes;

        public TopologyNodeCollection(IEnumerable<ITopologyNode> nodes)
        {
            _nodes = nodes.ToList();
        }

        public ITopologyNode this[int index]
        {
            get { return _nodes[index]; }
        }

        public ITopologyNode this[string nodeId]
        {
            get { return _nodes.FirstOrDefault(n => n.NodeID == nodeId); }
        }

        public bool Contains(string nodeId)
        {
            return _nodes.Any(n => n.NodeID == nodeId);
        }

        public int Count()
        {
            return _nodes.Count;
        }

        public IEnumerator GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }

        IEnumerator<ITopologyNode> IEnumerable<ITopologyNode>.GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }
    }
}
