/*
 * Ties an int DeviceTypeId to an optional CatalogId string.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblFdt2DeviceAvailable
{
    public int DeviceTypeId { get; set; }

    public string? CatalogId { get; set; }
}
