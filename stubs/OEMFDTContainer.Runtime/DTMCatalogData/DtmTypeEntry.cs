// Stand-in for OEMFDTContainer.Runtime.DTMCatalogData.DtmTypeEntry of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    /// <summary>The kind of a catalogue entry, e.g. "DeviceDTM" or "CommunicationDTM".</summary>
    public class DtmTypeEntry
    {
        public string Type { get; set; }
    }
}
