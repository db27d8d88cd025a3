/*
 * Stores catalog data text under a catalog id and collects its TblFdt2DeviceAvailable rows,
 * starting from an empty list.
 */
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public class TblFdt2Dtmcatalog
{
    public string CatalogId { get; set; } = null!;

    public string CatalogData { get; set; } = null!;

    public virtual ICollection<TblFdt2DeviceAvailable> TblFdt2DeviceAvailables { get; set; } = new List<TblFdt2DeviceAvailable>();
}
