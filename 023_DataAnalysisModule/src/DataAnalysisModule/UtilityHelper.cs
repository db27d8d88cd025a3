using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DataAnalysisModule
{
    /// <summary>
    /// Writes calculation data to CSV files in the log folder while the data logs are switched on.
    /// </summary>
    public class UtilityHelper
    {
        public static string LogFolder
        {
            get { return Path.Combine(Path.GetTempPath(), "DataAnalysisModule", "Log"); }
        }

        /// <summary>
        /// Appends a header line and a line of the values to name.csv.
        /// </summary>
        public void DumpArrayIntoCSV(string name, float[] values, string headers)
        {
            if ("0" == new DataAnalysisConfig().getLogShowCheckStatus() || values == null)
            {
                return;
            }
            Directory.CreateDirectory(LogFolder);
            string text = headers + Environment.NewLine
                + string.Join(",", values.Select(v => v.ToString(CultureInfo.InvariantCulture)).ToArray()) + Environment.NewLine;
            File.AppendAllText(Path.Combine(LogFolder, name + ".csv"), text);
        }
    }
}
