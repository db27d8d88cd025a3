/*
 * Links an Lcid string to one device type by integer id.
 */
namespace HistoryDataMigration.SqlModels;

public class TblLanguage
{
    public string Lcid { get; set; } = null!;

    public int DeviceTypeId { get; set; }

    public virtual TblDeviceType DeviceType { get; set; } = null!;
}
