/*
 * Attaches a Dtmid Guid and a format Guid to one project through the integer ProjectId.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public class TblFdt2Dtmtable
{
    public Guid Dtmid { get; set; }

    public Guid FormatId { get; set; }

    public int ProjectId { get; set; }

    public virtual TblFdt2ProjectTable Project { get; set; } = null!;
}
