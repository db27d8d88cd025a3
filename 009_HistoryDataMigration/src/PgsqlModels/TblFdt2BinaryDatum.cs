using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// This table is for storing bytea data
/// </summary>
public class TblFdt2BinaryDatum
{
    public string Id { get; set; } = null!;

    /// <summary>
    /// Id together with Index can hold several entries that share the same Id.
    /// </summary>
    public int Index { get; set; }

    /// <summary>
    /// Npgsql maps a byte[] property to a bytea column.
    /// </summary>
    public byte[] Data { get; set; } = null!;

    public string? PrimaryKey { get; set; }
}
