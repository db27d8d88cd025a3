// Stand-in for the OEM FDT container runtime's implementation of IDTMTopologyNode and
// ICommChannelNode: one node of the in-memory topology and its links to parents and children.
using System.Collections.Generic;
using System.Linq;

namespace OEMFDTContainer.Runtime.Impl
{
    internal class TopologyNode : IDTMTopologyNode, ICommChannelNode
    {
        /// <summary>The parents of this node, each with the parent's channel the node hangs on.</summary>
        internal readonly List<KeyValuePair<TopologyNode, string>> Parents = new List<KeyValuePair<TopologyNode, string>>();

        internal readonly List<TopologyNode> Children = new List<TopologyNode>();

        public TopologyNode(string nodeId)
        {
            NodeID = nodeId;
        }

        public string NodeID { get; private set; }

        public ITopologyNodeCollection ChildNodes
        {
            get { return new TopologyNodeCollection(Children); }
        }

        public ITopologyNodeCollection ParentNodes
        {
            get { return new TopologyNodeCollection(Parents.Select(p => (ITopologyNode)p.Key)); }
        }

        public string GetCommChannelID(string parentNodeId)
        {
            foreach (KeyValuePair<TopologyNode, string> parent in Parents)
            {
                if (parent.Key.NodeID == parentNodeId)
                {
                    return parent.Value;
                }
            }
            throw new Exceptions.TopologyException("'" + parentNodeId + "' is not a parent of '" + NodeID + "'.");
        }

        internal bool HasParent(string parentNodeId)
        {
            return Parents.Any(p => p.Key.NodeID == parentNodeId);
        }

        /// <summary>True when node is this node or lies below it.</summary>
        internal bool Contains(TopologyNode node)
        {
            return node == this || Children.Any(c => c.Contains(node));
        }
    }
}
