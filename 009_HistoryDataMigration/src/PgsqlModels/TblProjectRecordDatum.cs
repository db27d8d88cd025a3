namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Table for storing project instance record
/// </summary>
public class TblProjectRecordDatum
{
    public int Id { get; set; }

    /// <summary>
    /// ProjectId is a string here, not the integer Id.
    /// </summary>
    public string ProjectId { get; set; } = null!;

    public string ProjectName { get; set; } = null!;

    public string? BinaryCustomAttributes { get; set; }

    public string? BinaryEngineeringData { get; set; }
}
