// Stand-in for OEMFDTContainer.Runtime.IDTMTopologyNode of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>A topology node that stands for a DTM instance.</summary>
    public interface IDTMTopologyNode : ITopologyNode
    {
    }
}
