// Stand-in for OEMFDTContainer.Runtime.ITopologyNode of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>A node of a project topology: a DTM or a communication channel.</summary>
    public interface ITopologyNode
    {
        string NodeID { get; }

        ITopologyNodeCollection ChildNodes { get; }

        ITopologyNodeCollection ParentNodes { get; }

        string GetCommChannelID(string parentNodeId);
    }
}
