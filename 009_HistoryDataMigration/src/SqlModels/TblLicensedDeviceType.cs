/*
 * Lists one device type name; none of its properties fits EF Core's key naming convention.
 */
namespace HistoryDataMigration.SqlModels;

public class TblLicensedDeviceType
{
    public string DeviceTypeName { get; set; }
}
