/*
 * Pairs a ProtocolId string with an int DeviceTypeId.
 */
namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Supported Protocol 
/// </summary>
public class TblSupportedProtocol
{
    public string ProtocolId { get; set; } = null!;

    public int DeviceTypeId { get; set; }
}
