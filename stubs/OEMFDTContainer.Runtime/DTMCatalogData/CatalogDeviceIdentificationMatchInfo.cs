// Stand-in for OEMFDTContainer.Runtime.DTMCatalogData.CatalogDeviceIdentificationMatchInfo of the outside OEM FDT container runtime.
using System;
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    /// <summary>A device type that matches a scanned device, and how well: the more identification
    /// values agree, the lower (better) the matching level; better matches sort first.</summary>
    public class CatalogDeviceIdentificationMatchInfo : IComparable<CatalogDeviceIdentificationMatchInfo>
    {
        public CatalogDeviceIdentificationMatchInfo(GeneralDeviceIdentificationInfo deviceInfo, DeviceTypeInfoEntry deviceType, IdentAttribute manufacturerId, IdentAttribute deviceTypeId, IdentAttribute busProtocol)
        {
            DeviceType = deviceType;
            MatchingLevel = Mismatch(deviceInfo.ManufacturerId, manufacturerId) + Mismatch(deviceInfo.DeviceTypeId, deviceTypeId) + Mismatch(deviceInfo.IdBusProtocoll, busProtocol);
        }

        public CatalogDeviceIdentificationMatchInfo(GeneralDeviceIdentificationInfo deviceInfo, DeviceIdentificationEntry entry, IdentAttribute manufacturerId, IdentAttribute deviceTypeId, IdentAttribute busProtocol)
            : this(deviceInfo, entry.DeviceTypes, manufacturerId, deviceTypeId, busProtocol)
        {
        }

        /// <summary>The matching device type of the catalogue.</summary>
        public DeviceTypeInfoEntry DeviceType { get; private set; }

        public int MatchingLevel { get; private set; }

        public int CompareTo(CatalogDeviceIdentificationMatchInfo other)
        {
            return MatchingLevel.CompareTo(other.MatchingLevel);
        }

        private static int Mismatch(IdentAttribute scanned, IdentAttribute catalog)
        {
            if (scanned == null || catalog == null || string.IsNullOrEmpty(catalog.Value))
            {
                return 1;
            }
            return string.Equals(scanned.Value, catalog.Value, StringComparison.OrdinalIgnoreCase) ? 0 : 1;
        }
    }
}
