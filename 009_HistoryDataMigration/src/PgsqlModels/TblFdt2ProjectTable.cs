namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// This is the Master Table about the created project
/// </summary>
public class TblFdt2ProjectTable
{
    public string ProjectName { get; set; } = null!;

    /// <summary>
    /// A string ProjectId stored next to the integer Id.
    /// </summary>
    public string? ProjectId { get; set; }

    public int Id { get; set; }
}
