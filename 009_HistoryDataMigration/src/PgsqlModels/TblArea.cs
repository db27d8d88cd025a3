/*
 * Plain entity class for an area row, with a long Id and a nullable criticality level.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblArea
{
    public long Id { get; set; }

    public string ParentAreaRowName { get; set; }

    public string AreaRowName { get; set; }

    public string ProjectName { get; set; }

    public string AreaName { get; set; }

    public int? CriticalityLevel { get; set; }
}
