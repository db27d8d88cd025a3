/*
 * Holds one valve service row: its service text, its QR code and optional validity dates, keyed by
 * a long Id.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Service record referenced by TblValveInformation.ServiceId.
/// </summary>
public class TblValveService
{
    public long Id { get; set; }

    public string? Service { get; set; }

    public string? Qrcode { get; set; }

    /// <summary>
    /// Both dates are nullable, so a record may have no start date, no end date, or neither.
    /// </summary>
    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }
}
