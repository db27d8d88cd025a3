// Stand-in for OEMFDTContainer.Runtime.DTMCatalogData.MatchingDeviceResult of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    /// <summary>One catalogue match for a scanned device.</summary>
    public abstract class MatchingDeviceResult
    {
    }
}
