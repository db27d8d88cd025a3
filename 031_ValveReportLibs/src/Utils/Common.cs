/*
 * Static helpers for culture-tolerant parsing of float and double strings, and for writing a
 * multi-report request to a timestamped, indented JSON file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using Newtonsoft.Json;
using ValveReportLibs.EntityRequest;

namespace ValveReportLibs.Utils
{
    public class Common
    {

        /// <summary>
        /// Invariant culture is tried first, so "2.5" gives 2.5 on any machine, and the current
        /// culture only after that. Null, empty or unparsable text returns 0, which looks the same
        /// as a real zero.
        /// </summary>
        public static float FloatCultureParse(string n)
        {
            if (float.TryParse(n, NumberStyles.Float, CultureInfo.InvariantCulture, out var x))
            {
                return x;
            }

            if (float.TryParse(n, out var x2))
            {
                return x2;
            }

            return 0.0f;
        }

        /// <summary>
        /// Uses the same two-step parse and zero fallback as FloatCultureParse, but for double.
        /// </summary>
        public static double DoubleCultureParse(string n)
        {
            if (double.TryParse(n, NumberStyles.Float, CultureInfo.InvariantCulture, out var x))
            {
                return x;
            }

            if (double.TryParse(n, out var x2))
            {
                return x2;
            }

            return 0.0;
        }

     

        public static void DumpReportData(string? dumpPath, AsyncMultiRequestDTO request)
        {
            if (dumpPath == null) return;

            // The file is named by local time to the millisecond, so two dumps in the same
            // millisecond get one name and the later overwrites the earlier.
            var fileName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            fileName = Path.Combine(dumpPath, fileName + ".json");
            
            // Serialization and write errors inside this block are swallowed, so a failed dump
            // does not reach the caller.
            try
            {
                var json = JsonConvert.SerializeObject(request,Formatting.Indented);
                File.WriteAllText(fileName,json);
            }
            catch (Exception e)
            {
            }
           
        }
        
    }
}
