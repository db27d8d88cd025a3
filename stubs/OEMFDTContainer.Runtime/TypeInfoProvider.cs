// Stand-in for OEMFDTContainer.Runtime.TypeInfoProvider of the outside OEM FDT container runtime.
using Fdt.Dtm;
using OEMFDTContainer.Runtime.DTMCatalogData;
namespace OEMFDTContainer.Runtime
{
    /// <summary>The type information of a DTM, taken from a catalogue entry.</summary>
    public abstract class TypeInfoProvider
    {
        public string Name { get; set; }

        public DtmCategory DTMType { get; set; }

        public Fdt.BusCategory[] RequiredProtocols { get; set; }

        /// <summary>
        /// An entry of a DTM without a ProgId is an FDT 2 device type.
        /// </summary>
        public static TypeInfoProvider Create(DeviceTypeInfoEntry deviceTypeInfo)
        {
            if (deviceTypeInfo.DTM != null && string.IsNullOrEmpty(deviceTypeInfo.DTM.ProgId))
            {
                return new Fdt2TypeInfoProvider
                {
                    Name = deviceTypeInfo.Name,
                    DTMType = deviceTypeInfo.DTMType,
                    RequiredProtocols = deviceTypeInfo.RequiredProtocols,
                    DeviceModel = deviceTypeInfo.DTM.DeviceModel,
                    DeviceTypeId = deviceTypeInfo.Id,
                    DtmRootPath = deviceTypeInfo.DTM.DtmRootPath
                };
            }
            return new Fdt12xTypeInfoProvider
            {
                Name = deviceTypeInfo.Name,
                DTMType = deviceTypeInfo.DTMType,
                RequiredProtocols = deviceTypeInfo.RequiredProtocols,
                DtmProgId = deviceTypeInfo.DTM == null ? null : deviceTypeInfo.DTM.ProgId,
                XmlDeviceTypeInfo = deviceTypeInfo.FDTXml
            };
        }
    }
}
