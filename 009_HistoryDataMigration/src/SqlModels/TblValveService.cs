/*
 * Pairs a nullable service text with a Qrcode, an optional FromDate–ThruDate range and the
 * collection of TblValveInformation rows that reference it.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public class TblValveService
{
    public long Id { get; set; }

    public string? Service { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public virtual ICollection<TblValveInformation> TblValveInformations { get; set; } = new List<TblValveInformation>();
}
