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

        public static TypeInfoProvider Create(DeviceTypeInfoEntry deviceTypeInfo)
        {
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
