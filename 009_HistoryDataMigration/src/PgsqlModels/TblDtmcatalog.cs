namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// The temporary storage for DTM catalog
/// </summary>
public class TblDtmcatalog
{
    public string CatalogId { get; set; } = null!;

    /// <summary>
    /// Integer device type id, typed like TblDeviceType.DeviceTypeId.
    /// </summary>
    public int DeviceTypeId { get; set; }

    public bool Available { get; set; }
}
