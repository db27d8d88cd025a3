using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Component record referenced by TblValveInformation.ServiceHeaderId; like the other part tables
/// it carries its own QR code and validity dates.
/// </summary>
public class TblValveServiceHeader
{
    public long Id { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }
}
