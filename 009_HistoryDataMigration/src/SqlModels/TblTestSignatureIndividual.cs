/*
 * Holds one signature-test run under an optional TblTestSignatureGroup, with its set points,
 * timing, spring range, outcome and TblTestFloatDatum rows.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public partial class TblTestSignatureIndividual
{
    public long Id { get; set; }

    public long? GroupId { get; set; }

    /// <summary>
    /// SequencerNumber through SamplingInterval use the same names and types as on the ramp and
    /// step run classes.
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

    public virtual TblTestSignatureGroup? Group { get; set; }

    public virtual ICollection<TblTestFloatDatum> TblTestFloatData { get; set; } = new List<TblTestFloatDatum>();
}
