// Stand-in for OEMFDTContainer.Runtime.IProcessChannelProxyList of the outside OEM FDT container runtime.
using System.Collections.Generic;
namespace OEMFDTContainer.Runtime
{
    /// <summary>The process channels of an FDT 1.2 DTM.</summary>
    public interface IProcessChannelProxyList : IEnumerable<string>
    {
        int Count();
    }
}
