// Stand-in for GaltaVia.FrameStorageService.VV3DataSetTableAdapters.DeviceAvailableTableAdapter of the frame shell.
using System.Collections.Generic;
namespace GaltaVia.FrameStorageService.VV3DataSetTableAdapters
{
    /// <summary>Reads the table of available device types.</summary>
    public class DeviceAvailableTableAdapter
    {
        public List<DeviceAvailableRow> GetData()
        {
            lock (VV3DataSet.DeviceAvailable)
            {
                return new List<DeviceAvailableRow>(VV3DataSet.DeviceAvailable);
            }
        }
    }
}
