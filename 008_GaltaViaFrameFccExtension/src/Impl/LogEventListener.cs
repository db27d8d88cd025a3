/*
 * Turns runtime log, event and audit-trail callbacks into protocol-category LogItems. Each LogItem
 * is written to Logger at Info level, and its display string is passed to the FDT service's OnLog.
 * Logger is copied from the FDT service at construction and can be replaced later.
 */
using GaltaVia.FrameInterface;
using GaltaVia.FrameUtil;
using OEMFDTContainer.Runtime.Callbacks;
using OEMFDTContainer.Runtime;

namespace GaltaVia.FrameFccExtension.Impl
{
    public class LogEventListener : ILogEventListener
    {
        FDTService m_fdtService;
        public ILog Logger { get; set; }

        public LogEventListener(FDTService fdtService)
        {
            m_fdtService = fdtService;
            Logger = m_fdtService.Logger;
        }

        #region ILogEventListener Members

        public void LogEvent(LogEventTypeEnum eventType, string eventSource, string message)
        {
            // Delegates to the four-argument overload with null parameters.
            LogEvent(eventType, eventSource, message, null);
        }

        public void LogEvent(LogEventTypeEnum eventType, string eventSource, string message, string parameters)
        {
            LogItem logItem = new LogItem(eventType.ToString(), message, parameters, LogCatogory.LOG_PROTOCAL);
            Logger.Log(LogLevel.Info, logItem.ToString());
            m_fdtService.OnLog(logItem.ToDisplayString());
        }

        public void LogEvent(LogEvent eventType)
        {
            // The event's DtmId fills the parameters slot of the LogItem.
            LogItem logItem = new LogItem(eventType.ToString(), eventType.Message, eventType.DtmId, LogCatogory.LOG_PROTOCAL);

            Logger.Log(LogLevel.Info, logItem.ToString());
            m_fdtService.OnLog(logItem.ToDisplayString());

        }

        public void NotifyAuditTrail(AuditTrailEvent eventType)
        {
            // Audit entries use the same path as log events, with Description as the message.
            LogItem logItem = new LogItem(eventType.ToString(), eventType.Description, eventType.DtmId, LogCatogory.LOG_PROTOCAL);

            Logger.Log(LogLevel.Info, logItem.ToString());
            m_fdtService.OnLog(logItem.ToDisplayString());

        }
        #endregion
    }
}
