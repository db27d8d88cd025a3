/*
 * Names a network type and its RequiredProtocolId string; only Comments is nullable.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblNetworkType
{
    public string NetworkTypeId { get; set; } = null!;

    public string RequiredProtocolId { get; set; } = null!;

    public string NetworkTypeName { get; set; } = null!;

    public string? Comments { get; set; }
}
