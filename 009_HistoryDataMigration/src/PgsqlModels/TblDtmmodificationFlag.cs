/*
 * Pairs a required LastUuid with an optional CatalogId and nothing else.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblDtmmodificationFlag
{
    public string LastUuid { get; set; } = null!;

    public string? CatalogId { get; set; }
}
