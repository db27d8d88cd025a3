// Stand-in for GaltaVia.FrameStorageService.VV3DataSetTableAdapters.DTMCatalogTableAdapter of the frame shell.
namespace GaltaVia.FrameStorageService.VV3DataSetTableAdapters
{
    /// <summary>Writes the stored DTM catalogue of a station.</summary>
    public class DTMCatalogTableAdapter
    {
        /// <summary>Returns the number of rows changed: 0 when the station has no catalogue yet.</summary>
        public int Update(string catalogData, int stationId)
        {
            lock (VV3DataSet.DTMCatalog)
            {
                if (!VV3DataSet.DTMCatalog.ContainsKey(stationId))
                {
                    return 0;
                }
                VV3DataSet.DTMCatalog[stationId] = catalogData;
                return 1;
            }
        }

        public int Insert(int stationId, string catalogData)
        {
            lock (VV3DataSet.DTMCatalog)
            {
                VV3DataSet.DTMCatalog.Add(stationId, catalogData);
                return 1;
            }
        }
    }
}
