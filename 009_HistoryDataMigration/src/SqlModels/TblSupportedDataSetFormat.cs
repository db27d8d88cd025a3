/*
 * Joins a device type and a data set format, by integer and string ids, and records a support
 * level string.
 */
namespace HistoryDataMigration.SqlModels;

public class TblSupportedDataSetFormat
{
    public string SupportLevel { get; set; } = null!;

    public string FormatId { get; set; } = null!;

    public int DeviceTypeId { get; set; }

    public virtual TblDeviceType DeviceType { get; set; } = null!;

    public virtual TblDataSetFormat Format { get; set; } = null!;
}
