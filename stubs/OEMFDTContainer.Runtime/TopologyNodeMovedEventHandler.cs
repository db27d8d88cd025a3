// Stand-in for OEMFDTContainer.Runtime.TopologyNodeMovedEventHandler of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Raised when a node was moved in the topology.</summary>
    public delegate void TopologyNodeMovedEventHandler(object sender, string nodeId, string fromTopologyNodeId, string fromChannelId, string toTopologyNodeId, string toChannelId);
}
