/*
 * Maps a valve, by its serial number string, to an area row name within a project. The link is by
 * text, with no id or navigation property.
 */
namespace HistoryDataMigration.SqlModels;

public partial class TblValveAreaMap
{
    public long Id { get; set; }

    public string? AreaRowName { get; set; }

    public string? ValveSerialNumber { get; set; }

    public string? ProjectName { get; set; }
}
