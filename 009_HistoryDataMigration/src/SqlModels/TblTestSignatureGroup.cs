/*
 * Holds one signature-test group record: spring range, friction figures, response times, speed and
 * test conditions, plus a validity date pair, an outcome, an optional parent TblTestGroup and its
 * TblTestSignatureIndividual runs.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public partial class TblTestSignatureGroup
{
    public long Id { get; set; }

    public long? TestGroupId { get; set; }

    /// <summary>
    /// Upper and LowerSpringRange also appear on each TblTestSignatureIndividual, and nothing here
    /// keeps the group's values in step with its runs'.
    /// </summary>
    public decimal? UpperSpringRange { get; set; }

    public decimal? LowerSpringRange { get; set; }

    /// <summary>
    /// Friction and FrictionPu each come as a Max, Min and Ave triple, and a null value stays
    /// distinct from zero.
    /// </summary>
    public decimal? MaxFriction { get; set; }

    public decimal? MinFriction { get; set; }

    public decimal? AveFriction { get; set; }

    public decimal? MaxFrictionPu { get; set; }

    public decimal? MinFrictionPu { get; set; }

    public decimal? AveFrictionPu { get; set; }

    public decimal? ResponseTimeOpen { get; set; }

    public decimal? ResponseTimeClose { get; set; }

    public decimal? Speed { get; set; }

    public decimal? SupplyPressure { get; set; }

    public int? PressureUnit { get; set; }

    public bool? SingleActing { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public string? Result { get; set; }

    public string? FailReason { get; set; }

    public virtual TblTestGroup? TestGroup { get; set; }

    /// <summary>
    /// This list starts empty on a new instance.
    /// </summary>
    public virtual ICollection<TblTestSignatureIndividual> TblTestSignatureIndividuals { get; set; } = new List<TblTestSignatureIndividual>();
}
