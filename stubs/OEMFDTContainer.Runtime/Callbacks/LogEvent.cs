// Stand-in for OEMFDTContainer.Runtime.Callbacks.LogEvent of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.Callbacks
{
    /// <summary>One event the runtime or a DTM logs.</summary>
    public class LogEvent
    {
        public LogEvent(LogEventTypeEnum eventType, string dtmId, string message)
        {
            EventType = eventType;
            DtmId = dtmId;
            Message = message;
        }

        public LogEventTypeEnum EventType { get; private set; }

        public string DtmId { get; private set; }

        public string Message { get; private set; }

        public override string ToString()
        {
            return EventType.ToString();
        }
    }
}
