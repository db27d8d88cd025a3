// Stand-in for GaltaVia.FrameUtil.DTMProgIDConstants of the frame shell.
using System;
using System.Linq;
namespace GaltaVia.FrameUtil
{
    /// <summary>What the shell knows about DTMs by their COM ProgId. The DTMs of the DCS integration are
    /// listed in the app settings "DCSDTMProgIds" and "DCSEnabledDTMProgIds" (comma-separated).</summary>
    public static class DTMProgIDConstants
    {
        /// <summary>
        /// The DTM's folder below its vendor's program data folder: the ProgId up to the first dot.
        /// </summary>
        public static string GET_DTM_PROGRAMDATA(string progId)
        {
            int dot = progId.IndexOf('.');
            return dot < 0 ? progId : progId.Substring(0, dot);
        }

        public static bool IS_DCS_DTM(string progId)
        {
            return IsListed("DCSDTMProgIds", progId);
        }

        public static bool IS_DCS_Enable(string progId)
        {
            return IsListed("DCSEnabledDTMProgIds", progId);
        }

        private static bool IsListed(string settingName, string progId)
        {
            string list = OptionManager.GetInstance().GetAppSettings(settingName);
            return !string.IsNullOrEmpty(list) && !string.IsNullOrEmpty(progId)
                && list.Split(',').Any(p => string.Equals(p.Trim(), progId, StringComparison.OrdinalIgnoreCase));
        }
    }
}
