/*
 * Holds one reducer row as a plain settable model: a long Id, nullable inlet and outlet types, a
 * Qrcode string and optional FromDate/ThruDate.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Reducer record referenced by TblValveInformation.ReducersId.
/// </summary>
public class TblValveReducer
{
    public long Id { get; set; }

    public string? InletType { get; set; }

    public string? OutletType { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }
}
