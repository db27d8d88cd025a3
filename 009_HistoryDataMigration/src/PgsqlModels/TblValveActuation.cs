/*
 * Holds one actuation row as a plain settable model: a long Id, nullable text attributes such as
 * Model, Travel and FailPosition, a Qrcode string and an optional FromDate/ThruDate pair.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Actuation record referenced by TblValveInformation.ActuationId.
/// </summary>
public class TblValveActuation
{
    public long Id { get; set; }

    public string? Model { get; set; }

    public string? Type { get; set; }

    public string? Size { get; set; }

    public string? BenchRange { get; set; }

    public string? Travel { get; set; }

    public string? AirAction { get; set; }

    public string? FailPosition { get; set; }

    public string? Shutoff { get; set; }

    public string? Handwheel { get; set; }

    public string? Mounting { get; set; }

    public string? Qrcode { get; set; }

    /// <summary>
    /// FromDate and ThruDate are both nullable, so a row may carry neither, one or both dates.
    /// </summary>
    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }
}
