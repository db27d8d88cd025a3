/*
 * Links a device type id to one TblFdt2Dtmcatalog through its CatalogId string.
 */
namespace HistoryDataMigration.SqlModels;

public class TblFdt2DeviceAvailable
{
    public int DeviceTypeId { get; set; }

    public string CatalogId { get; set; } = null!;

    public virtual TblFdt2Dtmcatalog Catalog { get; set; } = null!;
}
