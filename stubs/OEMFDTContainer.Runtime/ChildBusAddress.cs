// Stand-in for OEMFDTContainer.Runtime.ChildBusAddress of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>The bus address a parent DTM sets for one of its child DTMs (FDT 1.2).</summary>
    public class ChildBusAddress
    {
        public enum ShowUserInterfaceEnum
        {
            NoUserInterface,
            ShowUserInterface
        }

        public string DTMID { get; set; }

        public BusAddress Address { get; set; }
    }
}
