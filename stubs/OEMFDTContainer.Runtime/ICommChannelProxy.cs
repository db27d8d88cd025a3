// Stand-in for OEMFDTContainer.Runtime.ICommChannelProxy of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>A communication channel of a DTM.</summary>
    public interface ICommChannelProxy
    {
        string ChannelID { get; }
    }
}
