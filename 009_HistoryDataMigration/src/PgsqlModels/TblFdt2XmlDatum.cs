using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// This Table is for storing XML data
/// </summary>
public class TblFdt2XmlDatum
{
    public string Id { get; set; } = null!;

    /// <summary>
    /// Index pairs with Id in the same way as TblFdt2BinaryDatum, but Data is text here.
    /// </summary>
    public int Index { get; set; }

    public string Data { get; set; } = null!;

    public string? PrimaryKey { get; set; }
}
