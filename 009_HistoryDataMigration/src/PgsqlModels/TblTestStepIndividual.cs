/*
 * Holds one step test run whose nullable long GroupId is typed like TblTestStepGroup.Id. It also
 * keeps set points, sampling timing and the measured step response values.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Table for StepTest Result
/// </summary>
public class TblTestStepIndividual
{
    public long Id { get; set; }

    public long? GroupId { get; set; }

    public int? SequencerNumber { get; set; }

    public decimal? StartSetPoint { get; set; }

    public decimal? EndSetPoint { get; set; }

    public decimal? InitialTime { get; set; }

    public decimal? SamplingInterval { get; set; }

    /// <summary>
    /// These seven measured decimals match the seven averages TblTestStepGroup keeps per variant;
    /// nothing here computes those averages.
    /// </summary>
    public decimal? DeadTime { get; set; }

    public decimal? T63 { get; set; }

    public decimal? T86 { get; set; }

    public decimal? Overshoot { get; set; }

    public decimal? Error { get; set; }

    public decimal? StrokeTime { get; set; }

    public decimal? Velocity { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public string? Result { get; set; }

    public string? FailReason { get; set; }
}
