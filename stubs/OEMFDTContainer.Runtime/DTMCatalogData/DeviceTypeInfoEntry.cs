// Stand-in for OEMFDTContainer.Runtime.DTMCatalogData.DeviceTypeInfoEntry of the outside OEM FDT container runtime.
using Fdt;
using Fdt.Dtm;
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    /// <summary>One device type in the catalogue and the DTM that serves it.</summary>
    public class DeviceTypeInfoEntry
    {
        /// <summary>The id of an FDT 2 device type.</summary>
        public System.Guid Id { get; set; }

        public string Name { get; set; }

        public string Version { get; set; }

        public string Date { get; set; }

        public VendorEntry Vendor { get; set; }

        public DtmInfoEntry DTM { get; set; }

        public DtmCategory DTMType { get; set; }

        public DtmTypeEntry Type { get; set; }

        public string FDTXml { get; set; }

        public BusCategory[] RequiredProtocols { get; set; }
    }
}
