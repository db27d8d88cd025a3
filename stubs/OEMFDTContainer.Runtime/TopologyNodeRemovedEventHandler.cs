// Stand-in for OEMFDTContainer.Runtime.TopologyNodeRemovedEventHandler of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Raised when a node was removed from the topology.</summary>
    public delegate void TopologyNodeRemovedEventHandler(object sender, string nodeId, string parentNodeId);
}
