// Stand-in for GaltaVia.FrameStorageService.VV3DataSetTableAdapters.NetworkTypeTableAdapter of the frame shell.
using System.Collections.Generic;
namespace GaltaVia.FrameStorageService.VV3DataSetTableAdapters
{
    /// <summary>Reads the network type table.</summary>
    public class NetworkTypeTableAdapter
    {
        public List<NetworkTypeRow> GetData()
        {
            lock (VV3DataSet.NetworkType)
            {
                return new List<NetworkTypeRow>(VV3DataSet.NetworkType);
            }
        }
    }
}
