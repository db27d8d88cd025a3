/*
 * Identifies the Dtm software used by test operations: version, type and diagnostic level, plus an
 * optional serial number, installation id and software key, and the operations that reference it.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public class TblTestDtmsoftware
{
    public long Id { get; set; }

    public string Version { get; set; } = null!;

    public string Type { get; set; } = null!;

    public string DiagnosticLevel { get; set; } = null!;

    public string SerialNumber { get; set; }

    public string InstallationId { get; set; }

    public string SoftwareKey { get; set; }

    public virtual ICollection<TblTestOperation> TblTestOperations { get; set; } = new List<TblTestOperation>();
}
