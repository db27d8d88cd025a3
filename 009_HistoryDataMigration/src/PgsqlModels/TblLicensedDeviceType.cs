/*
 * Holds a single required DeviceTypeName string and nothing else.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblLicensedDeviceType
{
    public string DeviceTypeName { get; set; } = null!;
}
