/*
 * Holds one signature test run whose nullable long GroupId is typed like TblTestSignatureGroup.Id.
 * It also keeps set points, sampling timing, spring range and outcome.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Table for Signature Individual Test Result
/// </summary>
public class TblTestSignatureIndividual
{
    public long Id { get; set; }

    public long? GroupId { get; set; }

    /// <summary>
    /// Nullable int, with no uniqueness enforced within a group.
    /// </summary>
    public int? SequencerNumber { get; set; }

    public decimal? StartSetPoint { get; set; }

    public decimal? EndSetPoint { get; set; }

    public decimal? InitialTime { get; set; }

    public decimal? SamplingInterval { get; set; }

    public decimal? UpperSpringRange { get; set; }

    public decimal? LowerSpringRange { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public string? Result { get; set; }

    public string? FailReason { get; set; }
}
