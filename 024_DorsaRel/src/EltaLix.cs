using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorsaRel.Utils;

namespace DorsaRel
{
    /// <summary>
    /// Display rules of the SVI3 configuration rows.
    /// </summary>
    public static class EltaLix
    {
        private static readonly string[] DORows =
        {
            "DO1 Function", "DO2 Function", "DO1 Normal State", "DO2 Normal State", "DO1 Value", "DO2 Value"
        };

        /// <summary>
        /// The discrete output rows show "N/A", greyed, when the device data says the switches
        /// option is not fitted, as the report shows them.
        /// </summary>
        public static void RefreshDODisplay(Dictionary<string, ListViewItem> dicConfig, DTMDeviceData deviceData)
        {
            OptionConfig option = new OptionConfig(
                Utility.GetItemFromDevData(deviceData.DtmDataSet.DeviceDatas, "OptionConfig"), true,
                Utility.GetItemFromDevData(deviceData.DtmDataSet.DeviceDatas, "Pneu Module Type"));
            if (option.OPTIONCFG_SWITCHES_OPTION)
            {
                return;
            }
            foreach (string row in DORows)
            {
                ListViewItem item;
                if (dicConfig.TryGetValue(row, out item))
                {
                    item.SubItems[2].Text = "N/A";
                    item.ForeColor = Color.Gray;
                }
            }
        }
    }
}
