// Stand-in for OEMFDTContainer.Runtime.DTMCatalogData.DtmInfoEntry of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    /// <summary>One installed DTM in the catalogue with the device types it serves.</summary>
    public class DtmInfoEntry
    {
        public string ProgId { get; set; }

        public string Version { get; set; }

        public string DtmRootPath { get; set; }

        /// <summary>An FDT 2 DTM's device model class, as "class, assembly" (FDT 1.2 DTMs have a ProgId instead).</summary>
        public string DeviceModel { get; set; }

        public DeviceTypeInfoEntry[] DeviceTypes { get; set; }
    }
}
