/*
 * Holds one nullable version string, with no key or dates.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

public class TblValVueVersion
{
    public string? Version { get; set; }
}
