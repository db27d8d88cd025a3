/*
 * Has the same shape as TblFdt2BinaryDatum, except that Data is a string instead of a byte array.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public class TblFdt2XmlDatum
{
    public Guid Id { get; set; }

    public int Index { get; set; }

    public string Data { get; set; } = null!;

    public Guid PrimaryKey { get; set; }
}
