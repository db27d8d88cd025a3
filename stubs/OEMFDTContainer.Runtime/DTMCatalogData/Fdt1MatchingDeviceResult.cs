// Stand-in for OEMFDTContainer.Runtime.DTMCatalogData.Fdt1MatchingDeviceResult of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    /// <summary>A catalogue match found through FDT 1.2 identification.</summary>
    public class Fdt1MatchingDeviceResult : MatchingDeviceResult
    {
        public DeviceIdentificationEntry IdentificationFromCatalog { get; set; }
    }
}
