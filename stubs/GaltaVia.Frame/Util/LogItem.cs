// Stand-in for GaltaVia.FrameUtil.LogItem of the frame shell.
using System;
using System.Globalization;
namespace GaltaVia.FrameUtil
{
    /// <summary>One log entry: what happened, with its details, for the log file and the log view.</summary>
    public class LogItem
    {
        public LogItem(string eventType, string message, string parameters, LogCatogory category)
        {
            EventType = eventType;
            Message = message;
            Parameters = parameters;
            Category = category;
            Time = DateTime.Now;
        }

        public string EventType { get; private set; }

        public string Message { get; private set; }

        public string Parameters { get; private set; }

        public LogCatogory Category { get; private set; }

        public DateTime Time { get; private set; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0} [{1}] {2}: {3}{4}", Time.ToString("s", CultureInfo.InvariantCulture), Category, EventType, Message,
                string.IsNullOrEmpty(Parameters) ? string.Empty : " (" + Parameters + ")");
        }

        public string ToDisplayString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{0:T} {1}: {2}", Time, EventType, Message);
        }
    }
}
