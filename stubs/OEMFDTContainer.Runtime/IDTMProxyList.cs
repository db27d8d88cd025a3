// Stand-in for OEMFDTContainer.Runtime.IDTMProxyList of the outside OEM FDT container runtime.
using System.Collections.Generic;
namespace OEMFDTContainer.Runtime
{
    /// <summary>The block DTMs of a DTM.</summary>
    public interface IDTMProxyList : IEnumerable<IDTMProxy>
    {
        int Count();
    }
}
