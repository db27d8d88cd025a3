namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Required Protocol for different device type
/// </summary>
public class TblRequiredProtocol
{
    /// <summary>
    /// String protocol id paired with an integer device type id.
    /// </summary>
    public string ProtocolId { get; set; } = null!;

    public int DeviceTypeId { get; set; }
}
