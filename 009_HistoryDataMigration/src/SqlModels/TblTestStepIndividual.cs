/*
 * Holds one step-test run under an optional TblTestStepGroup: its set points and timing, seven
 * measured response values, an outcome, and the TblTestFloatDatum rows that belong to it.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public partial class TblTestStepIndividual
{
    public long Id { get; set; }

    public long? GroupId { get; set; }

    public int? SequencerNumber { get; set; }

    public decimal? StartSetPoint { get; set; }

    public decimal? EndSetPoint { get; set; }

    public decimal? InitialTime { get; set; }

    public decimal? SamplingInterval { get; set; }

    /// <summary>
    /// DeadTime through Velocity are the seven measures that the group's Ave, AveIncr and AveDecr
    /// sets carry in averaged form.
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

    public virtual TblTestStepGroup? Group { get; set; }

    /// <summary>
    /// This list starts empty on a new run.
    /// </summary>
    public virtual ICollection<TblTestFloatDatum> TblTestFloatData { get; set; } = new List<TblTestFloatDatum>();
}
