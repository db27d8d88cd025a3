using System;
using System.Globalization;
using System.IO;

namespace DataAnalysisModule
{
    /// <summary>
    /// Writes the business log of the calculations while the data logs are switched on.
    /// </summary>
    public class LogWriter
    {
        public void WriteBusinessLog(string methodName, float value, string text)
        {
            if ("0" == new DataAnalysisConfig().getLogShowCheckStatus())
            {
                return;
            }
            Directory.CreateDirectory(UtilityHelper.LogFolder);
            string line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss},{1},{2},{3}{4}", DateTime.Now, methodName, value, text, Environment.NewLine);
            File.AppendAllText(Path.Combine(UtilityHelper.LogFolder, "Business.log"), line);
        }
    }
}
