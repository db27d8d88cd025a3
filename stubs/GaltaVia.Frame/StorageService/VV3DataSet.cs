// Stand-in for GaltaVia.FrameStorageService.VV3DataSet of the frame shell.
using System.Collections.Generic;
namespace GaltaVia.FrameStorageService
{
    /// <summary>The shell's data set: the tables the table adapters read and write, kept in memory.</summary>
    public static class VV3DataSet
    {
        public static readonly List<NetworkTypeRow> NetworkType = new List<NetworkTypeRow>();

        public static readonly List<DeviceAvailableRow> DeviceAvailable = new List<DeviceAvailableRow>();

        /// <summary>The stored DTM catalogue of each station, by station id.</summary>
        public static readonly Dictionary<int, string> DTMCatalog = new Dictionary<int, string>();
    }
}
