/*
 * Pairs a FormatId with an int DeviceTypeId and an optional SupportLevel.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblSupportedDataSetFormat
{
    public string? SupportLevel { get; set; }

    public string FormatId { get; set; } = null!;

    public int DeviceTypeId { get; set; }
}
