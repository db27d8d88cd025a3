/*
 * Associates a network type id with a device type id under a string Id, with optional comments.
 */
namespace HistoryDataMigration.SqlModels;

public class TblNetworkTypeDeviceTypeAssoc
{
    public string Id { get; set; } = null!;

    public string NetworkTypeId { get; set; } = null!;

    public string DeviceTypeId { get; set; } = null!;

    public string? Comments { get; set; }
}
