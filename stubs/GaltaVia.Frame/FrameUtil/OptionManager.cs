// Stand-in for GaltaVia.FrameUtil.OptionManager of the frame shell: the program's option values,
// read from the host program's app.config (appSettings, connection string "ValVueDatabase"; without
// that connection string, the environment variable VALVUEDB_CONNECTION).
using System;
using System.Configuration;

namespace GaltaVia.FrameUtil
{
    public class OptionManager
    {
        private static readonly OptionManager Instance = new OptionManager();

        private OptionManager()
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["ValVueDatabase"];
            ConnectionString = setting == null ? Environment.GetEnvironmentVariable("VALVUEDB_CONNECTION") : setting.ConnectionString;
        }

        public static OptionManager GetInstance()
        {
            return Instance;
        }

        /// <summary>
        /// The PostgreSQL connection of the program's database.
        /// </summary>
        public string ConnectionString { get; private set; }

        /// <summary>
        /// The folder where the channel files for the MTL support are written (app setting "MTLSupportLocation").
        /// </summary>
        public string MTLSupportLocation
        {
            get { return GetAppSettings("MTLSupportLocation"); }
        }

        public string GetAppSettings(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
