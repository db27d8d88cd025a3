// Stand-in for OEMFDTContainer.Runtime.TopologyEvents of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>The events of a project topology.</summary>
    public class TopologyEvents
    {
        public event TopologyNodeAddedEventHandler NodeAdded;
        public event TopologyNodeMovedEventHandler NodeMoved;
        public event TopologyNodeRemovedEventHandler NodeRemoved;
        public event ProgressEventHandler Progress;

        public void OnNodeAdded(object sender, string nodeId, string parentNodeId)
        {
            NodeAdded?.Invoke(sender, nodeId, parentNodeId);
        }

        public void OnNodeMoved(object sender, string nodeId, string fromTopologyNodeId, string fromChannelId, string toTopologyNodeId, string toChannelId)
        {
            NodeMoved?.Invoke(sender, nodeId, fromTopologyNodeId, fromChannelId, toTopologyNodeId, toChannelId);
        }

        public void OnNodeRemoved(object sender, string nodeId, string parentNodeId)
        {
            NodeRemoved?.Invoke(sender, nodeId, parentNodeId);
        }
    }
}
