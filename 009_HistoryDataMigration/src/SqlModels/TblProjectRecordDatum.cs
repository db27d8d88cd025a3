/*
 * Holds a project's id and name as strings, with optional custom attribute and engineering data
 * payloads.
 */
namespace HistoryDataMigration.SqlModels;

public class TblProjectRecordDatum
{
    public int Id { get; set; }

    public string ProjectId { get; set; } = null!;

    public string ProjectName { get; set; } = null!;

    public string? BinaryCustomAttributes { get; set; }

    public string? BinaryEngineeringData { get; set; }
}
