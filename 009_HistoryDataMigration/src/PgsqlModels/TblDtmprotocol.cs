namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// DTM Protocol Identification
/// </summary>
public class TblDtmprotocol
{
    /// <summary>
    /// ProtocolId and Name are both required strings.
    /// </summary>
    public string ProtocolId { get; set; } = null!;

    public string Name { get; set; } = null!;
}
