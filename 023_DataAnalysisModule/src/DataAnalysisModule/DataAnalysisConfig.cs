using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace DataAnalysisModule
{
    /// <summary>
    /// The analysis settings: read from DataAnalysisConfig.xml beside the assembly, whose root
    /// holds elements &lt;Item key="..." value="..."/&gt;. A key the file does not give keeps its
    /// default.
    /// </summary>
    public class DataAnalysisConfig
    {
        public const string ConfigFileName = "DataAnalysisConfig.xml";

        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Threshold", "5" },
            { "Smooth", "1" },
            { "AveragingSize", "3" },
            { "WindowSize", "6" },
            { "ShowLine", "1" },
            { "ShowsmoothFilterLine", "0" },
            { "ExtFrictionThreshold", "5" },
            { "ExtFrictionResultThreshold", "5" },
            { "CalExtFrictionOldMethod", "0" },
            { "SlopeThreshold", "45" },
            { "DASlopeThreshold", "45" },
            { "LogShowCheckStatus", "0" },
            { "AbsoluteOvershoot", "0" },
            { "Noise", "0.5" },
            { "DiagnosticDistance", "1" },
        };

        public DataAnalysisConfig()
            : this(Path.Combine(Path.GetDirectoryName(typeof(DataAnalysisConfig).Assembly.Location), ConfigFileName))
        {
        }

        public DataAnalysisConfig(string configFile)
        {
            if (!File.Exists(configFile))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(configFile);
            foreach (XmlElement item in doc.GetElementsByTagName("Item"))
            {
                string key = item.GetAttribute("key");
                if (key.Length > 0)
                {
                    values[key] = item.GetAttribute("value");
                }
            }
        }

        private string Get(string key)
        {
            return values[key];
        }

        /// <summary>Friction threshold of the extended signature, in percent.</summary>
        public string getThreshold() { return Get("Threshold"); }

        /// <summary>"1" smooths the signature lines before the calculation.</summary>
        public string getSmooth() { return Get("Smooth"); }

        /// <summary>Number of points averaged by the smoothing.</summary>
        public string getAveragingSize() { return Get("AveragingSize"); }

        /// <summary>Largest number of points the smoothing averages.</summary>
        public string getWindowSize() { return Get("WindowSize"); }

        /// <summary>"1" draws the signature lines.</summary>
        public string ShowLine() { return Get("ShowLine"); }

        /// <summary>"1" also draws the smoothed lines of extended signatures.</summary>
        public string ShowsmoothFilterLine() { return Get("ShowsmoothFilterLine"); }

        public string getExtFrictionThreshold() { return Get("ExtFrictionThreshold"); }

        public string getExtFrictionResultThreshold() { return Get("ExtFrictionResultThreshold"); }

        /// <summary>"1" keeps the friction calculation by slope threshold only.</summary>
        public string CalExtFrictionOldMethod() { return Get("CalExtFrictionOldMethod"); }

        /// <summary>Slope, in degrees, that marks an inflection point.</summary>
        public string GetSlopeThreshold() { return Get("SlopeThreshold"); }

        /// <summary>Slope, in degrees, for lines without spring range.</summary>
        public string GetDASlopeThreshold() { return Get("DASlopeThreshold"); }

        /// <summary>"0" switches the data logs off.</summary>
        public string getLogShowCheckStatus() { return Get("LogShowCheckStatus"); }

        /// <summary>"1" reports the overshoot in absolute units instead of percent.</summary>
        public string getAbsoluteOvershoot() { return Get("AbsoluteOvershoot"); }

        /// <summary>Noise band of the step response, in percent.</summary>
        public string getNoise() { return Get("Noise"); }

        /// <summary>Distance from the target, in percent, that counts as reached.</summary>
        public string getDiagnosticDistanc() { return Get("DiagnosticDistance"); }
    }
}
