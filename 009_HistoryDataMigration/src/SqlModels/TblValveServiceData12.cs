using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

/// <summary>
/// Component record referenced by TblValveInformation.ServiceData12Id; like the other part tables
/// it carries its own QR code and validity dates.
/// </summary>
public class TblValveServiceData12
{
    public long Id { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public virtual ICollection<TblValveInformation> TblValveInformations { get; set; } = new List<TblValveInformation>();
}
