/*
 * Pairs a NetworkTypeId with a string DeviceTypeId under its own string Id; only Comments is
 * nullable.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblNetworkTypeDeviceTypeAssoc
{
    public string Id { get; set; } = null!;

    public string NetworkTypeId { get; set; } = null!;

    public string DeviceTypeId { get; set; } = null!;

    public string? Comments { get; set; }
}
