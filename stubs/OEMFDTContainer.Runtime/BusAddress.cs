// Stand-in for OEMFDTContainer.Runtime.BusAddress of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>One bus address of a device (FDT 1.2), as text.</summary>
    public class BusAddress
    {
        public string BusAddressString { get; set; }
    }
}
