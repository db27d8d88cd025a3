// Stand-in for GaltaVia.FrameShellApplication.AuditTrailService of the frame shell.
using System.Diagnostics;
using GaltaVia.FrameInterface;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>The shell's audit trail, written to the trace listeners.</summary>
    public class AuditTrailService : IAuditTrailService
    {
        public void LogDeviceOperation(DeviceOperationType operationType, IDTMItem dtmItem, string description)
        {
            Add(operationType + ": " + description);
        }

        public void LogApplicationAuditTrail(ApplicationType applicationType, string description)
        {
            Add(applicationType + ": " + description);
        }

        public void LogDTMAuditTrail(IDTMItem dtmItem, string xmlLogEntry)
        {
            Add(dtmItem.DTMID + ": " + xmlLogEntry);
        }

        public void LogDTMError(IDTMItem dtmItem, string description)
        {
            Add(dtmItem.DTMID + " error: " + description);
        }

        private void Add(string entry)
        {
            Trace.WriteLine(entry, "AuditTrail");
        }
    }
}
