// Stand-in for OEMFDTContainer.Runtime.Fdt2TypeInfoProvider of the outside OEM FDT container runtime.
using System;
namespace OEMFDTContainer.Runtime
{
    /// <summary>Type information of an FDT 2 (.NET) DTM: its device model class ("class, assembly"),
    /// the device type it is started for and the DTM's root folder.</summary>
    public class Fdt2TypeInfoProvider : TypeInfoProvider
    {
        public string DeviceModel { get; set; }

        public Guid DeviceTypeId { get; set; }

        public string DtmRootPath { get; set; }
    }
}
