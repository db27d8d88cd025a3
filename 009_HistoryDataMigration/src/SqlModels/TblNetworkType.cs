/*
 * Defines a network type by id and name, the protocol id it requires, and optional comments.
 */
namespace HistoryDataMigration.SqlModels;

public class TblNetworkType
{
    public string NetworkTypeId { get; set; } = null!;

    public string RequiredProtocolId { get; set; } = null!;

    public string NetworkTypeName { get; set; } = null!;

    public string? Comments { get; set; }
}
