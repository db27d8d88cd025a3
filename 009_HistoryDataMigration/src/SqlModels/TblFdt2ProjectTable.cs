/*
 * Names a project with an optional Guid ProjectId and an integer Id; the child Dtm and topology
 * rows carry an int ProjectId, which matches Id here rather than the Guid.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public class TblFdt2ProjectTable
{
    public string ProjectName { get; set; } = null!;

    public Guid? ProjectId { get; set; }

    public int Id { get; set; }

    public virtual ICollection<TblFdt2Dtmtable> TblFdt2Dtmtables { get; set; } = new List<TblFdt2Dtmtable>();

    public virtual ICollection<TblFdt2TopologyTable> TblFdt2TopologyTables { get; set; } = new List<TblFdt2TopologyTable>();
}
