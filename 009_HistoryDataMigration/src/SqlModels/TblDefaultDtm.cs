/*
 * Holds a name and version pair with an optional vendor and a date kept as text.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public class TblDefaultDtm
{
    public string Name { get; set; } = null!;

    public string Version { get; set; } = null!;

    public string? Vendor { get; set; }

    public string? Date { get; set; }
}
