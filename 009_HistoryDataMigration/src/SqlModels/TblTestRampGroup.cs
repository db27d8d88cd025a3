/*
 * Holds one ramp-test group record: Max, Min and Ave figures, the test conditions, a FromDate and
 * ThruDate pair, an outcome, an optional parent TblTestGroup and the TblTestRampIndividual runs
 * beneath it.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public partial class TblTestRampGroup
{
    public long Id { get; set; }

    public long? TestGroupId { get; set; }

    /// <summary>
    /// Hdb, Error, ZeroPosition and SpanPosition each come as a Max, Min and Ave triple of nullable
    /// decimals, and nothing in this class checks that Min ≤ Ave ≤ Max.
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

    public virtual TblTestGroup? TestGroup { get; set; }

    /// <summary>
    /// A new instance starts with an empty list, so runs can be added without a null check.
    /// </summary>
    public virtual ICollection<TblTestRampIndividual> TblTestRampIndividuals { get; set; } = new List<TblTestRampIndividual>();
}
