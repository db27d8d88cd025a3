// Stand-in for GaltaVia.FrameShellApplication.AuditTrailService of the frame shell.
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using GaltaVia.FrameInterface;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>The shell's audit trail, kept in memory and traced.</summary>
    public class AuditTrailService : IAuditTrailService
    {
        private readonly List<string> _entries = new List<string>();

        public IList<string> Entries
        {
            get { lock (_entries) { return _entries.ToList(); } }
        }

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
            lock (_entries)
            {
                _entries.Add(entry);
            }
            Trace.WriteLine(entry, "AuditTrail");
        }
    }
}
