// Stand-in for Fdt.Dtm.DeviceTypeCheckMode of the FDT 2 standard: whether going online checks that
// the connected device is of the DTM's type.
namespace Fdt.Dtm
{
    public enum DeviceTypeCheckMode
    {
        CheckDeviceType,
        NoDeviceTypeCheck
    }
}
