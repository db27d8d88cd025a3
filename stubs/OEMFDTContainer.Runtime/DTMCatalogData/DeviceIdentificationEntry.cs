// Stand-in for OEMFDTContainer.Runtime.DTMCatalogData.DeviceIdentificationEntry of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    /// <summary>The identification values by which the catalogue recognises a device type.</summary>
    public class DeviceIdentificationEntry
    {
        public DeviceTypeInfoEntry DeviceTypes { get; set; }

        public IdentAttribute ManufacturerId { get; set; }

        public IdentAttribute DeviceTypeId { get; set; }

        public IdentAttribute BusProtocol { get; set; }
    }
}
