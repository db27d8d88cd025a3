/*
 * Holds a valve reducer record with inlet and outlet types, a Qrcode, a validity date pair, and
 * the valve information rows that reference it.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public partial class TblValveReducer
{
    public long Id { get; set; }

    public string? InletType { get; set; }

    public string? OutletType { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    /// <summary>
    /// This collection starts empty, and several valve information rows may share one reducer
    /// record.
    /// </summary>
    public virtual ICollection<TblValveInformation> TblValveInformations { get; set; } = new List<TblValveInformation>();
}
