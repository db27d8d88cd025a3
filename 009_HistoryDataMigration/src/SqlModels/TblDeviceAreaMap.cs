/*
 * Assigns a named item to an area row within a project, with an optional criticality level.
 */
namespace HistoryDataMigration.SqlModels;

public class TblDeviceAreaMap
{
    public long Id { get; set; }

    public string AreaRowName { get; set; } = null!;

    public string Dtmname { get; set; } = null!;

    public string ProjectName { get; set; } = null!;

    public short? CriticalityLevel { get; set; }
}
