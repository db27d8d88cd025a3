// Stand-in for OEMFDTContainer.Runtime.ICommChannelProxyList of the outside OEM FDT container runtime.
using System.Collections.Generic;
namespace OEMFDTContainer.Runtime
{
    /// <summary>The communication channels of a DTM, by position or channel id.</summary>
    public interface ICommChannelProxyList : IEnumerable<ICommChannelProxy>
    {
        ICommChannelProxy this[string channelId] { get; }

        int Count();
    }
}
