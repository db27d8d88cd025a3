namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// different Communication Protocols
/// </summary>
public class TblProtocol
{
    public string ProtocolId { get; set; } = null!;

    public string Name { get; set; } = null!;

    /// <summary>
    /// General description about this protocol
    /// </summary>
    public string? Comments { get; set; }
}
