// Stand-in for OEMFDTContainer.Runtime.CommunicationError of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>A communication error reported with a DTM state change.</summary>
    public class CommunicationError
    {
        public CommunicationError(string message)
        {
            Description = message;
        }

        public string Description { get; private set; }
    }
}
