/*
 * Holds a single nullable Version string and declares no Id property.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public class TblValVueVersion
{
    public string? Version { get; set; }
}
