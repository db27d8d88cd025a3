/*
 * Stores a byte array at an integer Index, identified by the Id Guid and a separate PrimaryKey
 * Guid.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public class TblFdt2BinaryDatum
{
    public Guid Id { get; set; }

    public int Index { get; set; }

    public byte[] Data { get; set; } = null!;

    public Guid PrimaryKey { get; set; }
}
