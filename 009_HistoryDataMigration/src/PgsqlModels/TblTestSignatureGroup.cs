/*
 * Summarises a signature test group with spring range bounds, max/min/average friction in two
 * forms, open and close response times, speed, pressure and outcome. Every property except Id is
 * nullable.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Table for Signature Group Test Result
/// </summary>
public class TblTestSignatureGroup
{
    public long Id { get; set; }

    public long? TestGroupId { get; set; }

    /// <summary>
    /// The upper and lower bounds are separate decimals, with no ordering check.
    /// </summary>
    public decimal? UpperSpringRange { get; set; }

    public decimal? LowerSpringRange { get; set; }

    public decimal? MaxFriction { get; set; }

    public decimal? MinFriction { get; set; }

    public decimal? AveFriction { get; set; }

    /// <summary>
    /// The Pu triple is stored apart from the plain friction triple; nothing here converts between
    /// them.
    /// </summary>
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
}
