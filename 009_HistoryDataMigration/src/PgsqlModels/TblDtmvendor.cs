namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Different DTM Vendors
/// </summary>
public class TblDtmvendor
{
    /// <summary>
    /// The only column, so each vendor is just its name.
    /// </summary>
    public string Name { get; set; } = null!;
}
