// Stand-in for OEMFDTContainer.Runtime.IModuleProxyList of the outside OEM FDT container runtime.
using System.Collections.Generic;
namespace OEMFDTContainer.Runtime
{
    /// <summary>The modules of a DTM.</summary>
    public interface IModuleProxyList : IEnumerable<IDTMProxy>
    {
        int Count();
    }
}
