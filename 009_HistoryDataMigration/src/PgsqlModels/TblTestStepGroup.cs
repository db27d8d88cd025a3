/*
 * Summarises a step test group. It holds averages of dead time, T63, T86, overshoot, error, stroke
 * time and velocity, each as an overall value and as Incr and Decr variants, plus step time,
 * pressure, acting type and outcome.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Table for Step Group Test Result
/// </summary>
public class TblTestStepGroup
{
    public long Id { get; set; }

    public long? TestGroupId { get; set; }

    /// <summary>
    /// Seven averages appear three times (plain, Incr, Decr), 21 decimals in all; nothing here
    /// derives the plain value from the other two.
    /// </summary>
    public decimal? AveDeadTime { get; set; }

    public decimal? AveT63 { get; set; }

    public decimal? AveT86 { get; set; }

    public decimal? AveOvershoot { get; set; }

    public decimal? AveError { get; set; }

    public decimal? AveStrokeTime { get; set; }

    public decimal? AveVelocity { get; set; }

    public decimal? AveDeadTimeIncr { get; set; }

    public decimal? AveT63incr { get; set; }

    public decimal? AveT86incr { get; set; }

    public decimal? AveOvershootIncr { get; set; }

    public decimal? AveErrorIncr { get; set; }

    public decimal? AveStrokeTimeIncr { get; set; }

    public decimal? AveVelocityIncr { get; set; }

    public decimal? AveDeadTimeDecr { get; set; }

    public decimal? AveT63decr { get; set; }

    public decimal? AveT86decr { get; set; }

    public decimal? AveOvershootDecr { get; set; }

    public decimal? AveErrorDecr { get; set; }

    public decimal? AveStrokeTimeDecr { get; set; }

    public decimal? AveVelocityDecr { get; set; }

    /// <summary>
    /// StepTime is a decimal with no unit field; SupplyPressure's unit is the separate int
    /// PressureUnit.
    /// </summary>
    public decimal? StepTime { get; set; }

    public decimal? SupplyPressure { get; set; }

    public int? PressureUnit { get; set; }

    public bool? SingleActing { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public string? Result { get; set; }

    public string? FailReason { get; set; }
}
