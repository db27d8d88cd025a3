/*
 * Holds one area row: its parent and own row names within a project, plus an optional display name
 * and criticality level.
 */
namespace HistoryDataMigration.SqlModels;

public class TblArea
{
    public long Id { get; set; }

    public string ParentAreaRowName { get; set; } = null!;

    public string? AreaRowName { get; set; }

    public string ProjectName { get; set; } = null!;

    public string? AreaName { get; set; }

    public short? CriticalityLevel { get; set; }
}
