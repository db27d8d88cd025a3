// Stand-in for OEMFDTContainer.Runtime.IFDT2DTMProxy of the outside OEM FDT container runtime.
using Fdt;
using Fdt.Dtm;
using Fdt.Dtm.Network;
namespace OEMFDTContainer.Runtime
{
    /// <summary>An open FDT 2 (.NET) DTM.</summary>
    public interface IFDT2DTMProxy : IDTMProxy
    {
        IDtm FDTDTM { get; }

        void SetChildBusAddresses(FdtList<DeviceAddressInfo> deviceAddressInfos, SetDeviceAddressMethod method);
    }
}
