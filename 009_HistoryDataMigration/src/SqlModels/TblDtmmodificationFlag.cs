/*
 * Keeps the last UUID string recorded against a catalog id.
 */
namespace HistoryDataMigration.SqlModels;

public class TblDtmmodificationFlag
{
    public string LastUuid { get; set; } = null!;

    public string CatalogId { get; set; } = null!;
}
