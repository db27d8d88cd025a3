namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// This table is a description of the DTMs installed on the Masterstation
/// </summary>
public class TblFdt2Dtmcatalog
{
    public string CatalogId { get; set; } = null!;

    /// <summary>
    /// This Field contains the Vendor and LongDescription used to show list of Renamed DTM
    /// </summary>
    public string CatalogData { get; set; } = null!;
}
