// Stand-in for OEMFDTContainer.Runtime.DTMCatalogData.VendorEntry of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    /// <summary>The vendor of a DTM or device type in the catalogue.</summary>
    public class VendorEntry
    {
        public string Name { get; set; }
    }
}
