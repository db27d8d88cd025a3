// Stand-in for OEMFDTContainer.Runtime.DTMListEvents of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>The events of a DTM list.</summary>
    public class DTMListEvents
    {
        public event DTMChangedEventHandler DTMChanged;
        public event DTMDownloadFinishedEventHandler DTMDownloadFinished;
        public event DTMParameterChangedEventHandler DTMParameterChanged;
        public event DTMProgressEventHandler DTMProgress;
        public event DTMStateChangedEventHandler DTMStateChanged;
        public event DTMUploadFinishedEventHandler DTMUploadFinished;

        public void OnDTMChanged(object sender, string dtmId)
        {
            DTMChanged?.Invoke(sender, dtmId);
        }

        public void OnDTMStateChanged(object sender, string dtmId, DTMStateEnum dtmState, CommunicationError error)
        {
            DTMStateChanged?.Invoke(sender, dtmId, dtmState, error);
        }
    }
}
