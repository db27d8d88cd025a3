/*
 * Holds one ramp-test run under an optional TblTestRampGroup: its set points, timing, measured
 * error and positions, an outcome, and the TblTestFloatDatum rows that belong to it.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public partial class TblTestRampIndividual
{
    public long Id { get; set; }

    public long? GroupId { get; set; }

    public int? SequencerNumber { get; set; }

    public decimal? StartSetPoint { get; set; }

    public decimal? EndSetPoint { get; set; }

    public decimal? InitialTime { get; set; }

    public decimal? SamplingInterval { get; set; }

    public decimal? Rate { get; set; }

    public decimal? TestError { get; set; }

    public decimal? ZeroPosition { get; set; }

    /// <summary>
    /// The integer RawZeroPosition and RawSpanPosition sit beside the decimal ZeroPosition and
    /// SpanPosition, and this class does no conversion between the two forms.
    /// </summary>
    public int? RawZeroPosition { get; set; }

    public decimal? SpanPosition { get; set; }

    public int? RawSpanPosition { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public string? Result { get; set; }

    public string? FailReason { get; set; }

    public virtual TblTestRampGroup? Group { get; set; }

    /// <summary>
    /// A new run starts with no float data until rows are added.
    /// </summary>
    public virtual ICollection<TblTestFloatDatum> TblTestFloatData { get; set; } = new List<TblTestFloatDatum>();
}
