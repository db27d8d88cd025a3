/*
 * Defines a protocol by id and name, with optional comments.
 */
namespace HistoryDataMigration.SqlModels;

public class TblProtocol
{
    public string ProtocolId { get; set; } = null!;

    public string Name { get; set; } = null!;

    public string? Comments { get; set; }
}
