/*
 * Summarises a ramp test group with max, min and average values for Hdb, error, zero position and
 * span position. It also holds supply pressure, acting type, dates and outcome, and every property
 * except Id is nullable.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Table for RampGroup Test Result
/// </summary>
public class TblTestRampGroup
{
    public long Id { get; set; }

    public long? TestGroupId { get; set; }

    /// <summary>
    /// Each Max/Min/Ave triple is three independent decimals; nothing here keeps Min at or below
    /// Ave, or Ave at or below Max.
    /// </summary>
    public decimal? MaxHdb { get; set; }

    public decimal? MinHdb { get; set; }

    public decimal? AveHdb { get; set; }

    public decimal? MaxError { get; set; }

    public decimal? MinError { get; set; }

    public decimal? AveError { get; set; }

    public decimal? MaxZeroPosition { get; set; }

    public decimal? MinZeroPosition { get; set; }

    public decimal? AveZeroPosition { get; set; }

    public decimal? MaxSpanPosition { get; set; }

    public decimal? MinSpanPosition { get; set; }

    public decimal? AveSpanPosition { get; set; }

    public decimal? SupplyPressure { get; set; }

    public int? PressureUnit { get; set; }

    public bool? SingleActing { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public string? Result { get; set; }

    public string? FailReason { get; set; }
}
