// Stand-in for OEMFDTContainer.Runtime.DTMCatalogData.Fdt2MatchingDeviceResult of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    /// <summary>A catalogue match found through FDT 2 identification.</summary>
    public class Fdt2MatchingDeviceResult : MatchingDeviceResult
    {
        public DeviceIdentificationEntry DeviceIdentificationEntry { get; set; }
    }
}
