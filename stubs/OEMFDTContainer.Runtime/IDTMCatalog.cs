// Stand-in for OEMFDTContainer.Runtime.IDTMCatalog of the outside OEM FDT container runtime.
using OEMFDTContainer.Runtime.DTMCatalogData;
namespace OEMFDTContainer.Runtime
{
    /// <summary>The catalogue of installed DTMs and the device types and protocols they serve. Queries
    /// take a filter and a sort expression in DataTable syntax.</summary>
    public interface IDTMCatalog
    {
        string DTMCatalogData { get; }

        DeviceTypeInfoEntry[] DeviceTypeQuery(string filter, string sort);

        DtmInfoEntry[] DTMTypeQuery(string filter, string sort);

        ProtocolEntry[] ProtocolQuery(string filter, string sort);

        DeviceIdentificationEntry[] DeviceIdentificationQuery(string filter, string sort);

        MatchingDeviceResult[] DeviceTypesMatchingDeviceIdentQuery(GeneralDeviceIdentificationInfo deviceIdentificationInfo, bool fdt1);

        void Save();
    }
}
