// Stand-in for OEMFDTContainer.Runtime.ICommChannelNode of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>A topology node that stands for a registered communication channel.</summary>
    public interface ICommChannelNode : ITopologyNode
    {
    }
}
