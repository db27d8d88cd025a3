// Stand-in for OEMFDTContainer.Runtime.DTMCatalogData.GeneralDeviceIdentificationInfo of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    /// <summary>What a scan found out about a device, to be matched against the catalogue.</summary>
    public class GeneralDeviceIdentificationInfo
    {
        public IdentAttribute ProtocolID { get; set; }

        public IdentAttribute IdBusProtocoll { get; set; }

        public IdentAttribute ManufacturerId { get; set; }

        public IdentAttribute DeviceTypeId { get; set; }
    }
}
