/*
 * Holds one ramp test run whose nullable long GroupId has the type of TblTestRampGroup.Id. It also
 * keeps set points, timing, rate, error, and zero and span positions.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Table for RampTest Result
/// </summary>
public class TblTestRampIndividual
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
    /// RawZeroPosition and RawSpanPosition are ints kept beside the decimal ZeroPosition and
    /// SpanPosition.
    /// </summary>
    public int? RawZeroPosition { get; set; }

    public decimal? SpanPosition { get; set; }

    public int? RawSpanPosition { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public string? Result { get; set; }

    public string? FailReason { get; set; }
}
