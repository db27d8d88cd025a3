/*
 * Places a topology node Guid and its data index Guid within one project through ProjectId.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public class TblFdt2TopologyTable
{
    public Guid NodeId { get; set; }

    public Guid DataIndex { get; set; }

    public int ProjectId { get; set; }

    public virtual TblFdt2ProjectTable Project { get; set; } = null!;
}
