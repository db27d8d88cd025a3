namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// This Table associated catalogId with FormatId of DTM(instance) related to a project
/// </summary>
public class TblFdt2Dtmtable
{
    /// <summary>
    /// Dtmid is a string here but an int in TblDtminfo.
    /// </summary>
    public string Dtmid { get; set; } = null!;

    public string FormatId { get; set; } = null!;

    /// <summary>
    /// Integer ProjectId, typed like TblFdt2ProjectTable.Id rather than its string ProjectId.
    /// </summary>
    public int ProjectId { get; set; }
}
