using System;
using System.Globalization;
using System.IO;
using DataAnalysisModule;

namespace JLogger
{
    /// <summary>
    /// Logs the points of the inflection search while the data logs are switched on.
    /// </summary>
    public class JLogger
    {
        private readonly bool enabled;

        public JLogger()
        {
            enabled = "0" != new DataAnalysisConfig().getLogShowCheckStatus();
        }

        /// <summary>
        /// Appends the values, one a line, under a line naming the function.
        /// </summary>
        public void PrintPointf666(string functionName, float[] values, string caption)
        {
            if (!enabled)
            {
                return;
            }
            Directory.CreateDirectory(UtilityHelper.LogFolder);
            using (StreamWriter writer = File.AppendText(Path.Combine(UtilityHelper.LogFolder, "Points.log")))
            {
                writer.WriteLine(functionName + caption);
                foreach (float value in values)
                {
                    writer.WriteLine(value.ToString(CultureInfo.InvariantCulture));
                }
            }
        }
    }
}
