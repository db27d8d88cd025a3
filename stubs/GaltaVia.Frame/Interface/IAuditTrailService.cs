// Stand-in for GaltaVia.FrameInterface.IAuditTrailService of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>Writes the audit trail of device and application operations.</summary>
    public interface IAuditTrailService
    {
        void LogDeviceOperation(DeviceOperationType operationType, IDTMItem dtmItem, string description);

        void LogApplicationAuditTrail(ApplicationType applicationType, string description);

        void LogDTMAuditTrail(IDTMItem dtmItem, string xmlLogEntry);

        void LogDTMError(IDTMItem dtmItem, string description);
    }
}
