/*
 * Links a protocol id to one device type by integer id.
 */
namespace HistoryDataMigration.SqlModels;

public class TblSupportedProtocol
{
    public string ProtocolId { get; set; } = null!;

    public int DeviceTypeId { get; set; }

    public virtual TblDeviceType DeviceType { get; set; } = null!;
}
