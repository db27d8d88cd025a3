// Stand-in for OEMFDTContainer.Runtime.IFDT12xCommChannelProxy of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>A communication channel of an FDT 1.2 DTM.</summary>
    public interface IFDT12xCommChannelProxy : ICommChannelProxy
    {
        object FDTChannel { get; }
    }
}
