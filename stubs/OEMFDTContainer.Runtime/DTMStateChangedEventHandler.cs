// Stand-in for OEMFDTContainer.Runtime.DTMStateChangedEventHandler of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>Raised when a DTM changed its state.</summary>
    public delegate void DTMStateChangedEventHandler(object sender, string dtmId, DTMStateEnum dtmState, CommunicationError error);
}
