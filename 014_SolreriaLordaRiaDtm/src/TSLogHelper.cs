using System;
using System.Globalization;
using Communication.Models;
using Solreria.LordaRia.Dtm.Shared.DtmUiMessages;

namespace Solreria.LordaRia.Dtm
{
    /// <summary>
    /// Writes the communication trace: every entry is sent with a time stamp to the open
    /// communication log screens, until a CloseTSLogsRequest sets IsStop.
    /// </summary>
    internal static class TSLogHelper
    {
        /// <summary>
        /// Set for every DTM instance at once.
        /// </summary>
        public static bool IsStop { get; set; }

        public static void WriteLog(string log, DeviceModel deviceModel)
        {
            if (IsStop)
            {
                return;
            }

            string entry = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + log;
            deviceModel.DtmComponent.Functions.SendUiFunctionEvent(new TSLogChangedEventData { Log = entry });
        }

        /// <summary>
        /// Logs one HART command exchanged with the comm server: command number, request and
        /// response frames and the status bytes.
        /// </summary>
        public static void WriteLog(GarvaVelCommModel model, DeviceModel deviceModel)
        {
            WriteLog(string.Format(CultureInfo.InvariantCulture,
                                   "CMD {0} Request:{1} Response:{2} CommunicationStatus:{3} CommandStatus:{4} DeviceStatus:{5}",
                                   model.CmdNum, model.ReqFullPackage ?? model.ReqPackage, model.ResFullPackage ?? model.ResPackage,
                                   model.CommunicationStatus, model.CommandStatus, model.DeviceStatus),
                     deviceModel);
        }
    }
}
