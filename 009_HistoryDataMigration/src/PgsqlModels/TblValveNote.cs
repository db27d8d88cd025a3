using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Notes record referenced by TblValveInformation.NotesId.
/// </summary>
public class TblValveNote
{
    public long Id { get; set; }

    public string? Notes { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }
}
