// Stand-in for OEMFDTContainer.Runtime.Callbacks.ILogEventListener of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.Callbacks
{
    /// <summary>Receives what the runtime and the DTMs log.</summary>
    public interface ILogEventListener
    {
        void LogEvent(LogEventTypeEnum eventType, string eventSource, string message);

        void LogEvent(LogEventTypeEnum eventType, string eventSource, string message, string parameters);

        void LogEvent(LogEvent eventType);

        void NotifyAuditTrail(AuditTrailEvent eventType);
    }
}
