/*
 * Each call opens the log file, appends one time-stamped line holding the exception's full text,
 * and closes it.
 */
using System;
using System.IO;

namespace DorsaRel.Utils
{
    /// <summary>
    /// Appends exceptions to DataManage.log in the given folder.
    /// </summary>
    public class Log
    {
        /// <summary>
        /// Static, so all Log instances share one lock and their writes do not overlap; I/O and
        /// access errors are dropped, so logging never throws for them.
        /// </summary>
        private static readonly object LogLock = new object();
        private readonly string logFile;

        public Log(string folder)
        {
            logFile = Path.Combine(folder, "DataManage.log");
        }

        public void logException(Exception exception)
        {
            lock (LogLock)
            {
                try
                {
                    File.AppendAllText(logFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + exception + Environment.NewLine);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
    }
}
