/*
 * Links a catalog id to one device type by integer id, with an availability flag.
 */
namespace HistoryDataMigration.SqlModels;

public class TblDtmcatalog
{
    public string CatalogId { get; set; } = null!;

    public int DeviceTypeId { get; set; }

    public bool Available { get; set; }

    public virtual TblDeviceType DeviceType { get; set; } = null!;
}
