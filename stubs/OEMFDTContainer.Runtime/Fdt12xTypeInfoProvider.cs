// Stand-in for OEMFDTContainer.Runtime.Fdt12xTypeInfoProvider of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Type information of an FDT 1.2 DTM: its COM ProgId and the device type XML.</summary>
    public class Fdt12xTypeInfoProvider : TypeInfoProvider
    {
        public string DtmProgId { get; set; }

        public string XmlDeviceTypeInfo { get; set; }
    }
}
