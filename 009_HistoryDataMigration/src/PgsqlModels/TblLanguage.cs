namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// different languages supported by a DTM
/// </summary>
public class TblLanguage
{
    public string Lcid { get; set; } = null!;

    /// <summary>
    /// Language ids are strings, tied to an integer device type id.
    /// </summary>
    public int DeviceTypeId { get; set; }
}
