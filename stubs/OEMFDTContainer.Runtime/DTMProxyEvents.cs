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

        public void OnDTMError(object sender, string dtmId, string message)
        {
            DTMError?.Invoke(sender, dtmId, message);
        }

        public void OnDTMDownloadFinished(object sender, string dtmId, bool success)
        {
            DTMDownloadFinished?.Invoke(sender, dtmId, success);
        }

        public void OnDTMUploadFinished(object sender, string dtmId, bool success)
        {
            DTMUploadFinished?.Invoke(sender, dtmId, success);
        }

        public void OnDTMAuditTrail(object sender, string dtmId, string xmlLogEntry)
        {
            DTMAuditTrailStart?.Invoke(sender, dtmId);
            DTMAuditTrail?.Invoke(sender, dtmId, xmlLogEntry);
            DTMAuditTrailEnd?.Invoke(sender, dtmId);
        }
    }
}
