using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Different DTM Device Types
/// </summary>
public class TblDtmtype
{
    /// <summary>
    /// The only column, so each type is just its name string.
    /// </summary>
    public string Type { get; set; } = null!;
}
