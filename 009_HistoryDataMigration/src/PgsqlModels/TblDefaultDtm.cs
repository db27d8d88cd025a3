/*
 * Entity class for a default DTM given by name, version and vendor. Date is kept as a string, not
 * a DateTime.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

public class TblDefaultDtm
{
    public string Name { get; set; }

    public string Version { get; set; }

    public string Vendor { get; set; }

    public string Date { get; set; }
}
