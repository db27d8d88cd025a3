// Stand-in for OEMFDTContainer.Runtime.DTMProxyEvents of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime
{
    /// <summary>The events of an open DTM.</summary>
    public class DTMProxyEvents
    {
        public event DTMAuditTrailStartEventHandler DTMAuditTrailStart;
        public event DTMAuditTrailEventHandler DTMAuditTrail;
        public event DTMAuditTrailEndEventHandler DTMAuditTrailEnd;
        public event DTMErrorEventHandler DTMError;
        public event DTMStateChangedEventHandler DTMStateChanged;
        public event DTMDownloadFinishedEventHandler DTMDownloadFinished;
        public event DTMUploadFinishedEventHandler DTMUploadFinished;

        public void OnDTMStateChanged(object sender, string dtmId, DTMStateEnum dtmState, CommunicationError error)
        {
            DTMStateChanged?.Invoke(sender, dtmId, dtmState, error);
        }
    }
}
