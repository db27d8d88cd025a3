// Stand-in for Fdt.Dtm.Network.SetDeviceAddressMethod of the FDT 2 standard.
namespace Fdt.Dtm.Network
{
    /// <summary>How a parent DTM sets the addresses of its child devices.</summary>
    public enum SetDeviceAddressMethod
    {
        AutomaticAddressing,
        UserInterface
    }
}
