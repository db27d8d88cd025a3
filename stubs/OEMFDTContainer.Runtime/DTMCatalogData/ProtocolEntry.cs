// Stand-in for OEMFDTContainer.Runtime.DTMCatalogData.ProtocolEntry of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    /// <summary>One protocol in the catalogue and the device types that support it.</summary>
    public class ProtocolEntry
    {
        public string ProtocolId { get; set; }

        public DeviceTypeInfoEntry[] DevicesSupportingProtocol { get; set; }
    }
}
