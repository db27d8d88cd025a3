namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Different Device Classification
/// </summary>
public class TblDeviceClassification
{
    /// <summary>
    /// The only column, so each classification is just its identifier string.
    /// </summary>
    public string ClassificationId { get; set; } = null!;
}
