namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Different Device Vendors
/// </summary>
public class TblDeviceVendor
{
    /// <summary>
    /// The only column, so each vendor is just its name.
    /// </summary>
    public string Name { get; set; } = null!;
}
