/*
 * Holds a free-text Notes string for a valve, with a Qrcode, a validity date pair and the valve
 * information rows that reference it.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public partial class TblValveNote
{
    public long Id { get; set; }

    public string? Notes { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    /// <summary>
    /// This collection starts empty on a new instance.
    /// </summary>
    public virtual ICollection<TblValveInformation> TblValveInformations { get; set; } = new List<TblValveInformation>();
}
