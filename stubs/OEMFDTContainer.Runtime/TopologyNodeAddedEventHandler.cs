// Stand-in for OEMFDTContainer.Runtime.TopologyNodeAddedEventHandler of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Raised when a node was added to the topology.</summary>
    public delegate void TopologyNodeAddedEventHandler(object sender, string nodeId, string parentNodeId);
}
