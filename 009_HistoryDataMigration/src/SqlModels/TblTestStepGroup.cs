/*
 * Holds one step-test group record, made up of averaged response figures in three sets, the step
 * time and test conditions, a validity date pair, an outcome, an optional parent TblTestGroup and
 * its TblTestStepIndividual runs. Each set averages the same seven measures that a
 * TblTestStepIndividual stores one by one. The class only holds these values. Nothing here
 * computes an average from the runs, so it stays as assigned even if runs are added or removed.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public partial class TblTestStepGroup
{
    public long Id { get; set; }

    public long? TestGroupId { get; set; }

    /// <summary>
    /// The first set has no suffix and covers DeadTime, T63, T86, Overshoot, Error, StrokeTime and
    /// Velocity.
    /// </summary>
    public decimal? AveDeadTime { get; set; }

    public decimal? AveT63 { get; set; }

    public decimal? AveT86 { get; set; }

    public decimal? AveOvershoot { get; set; }

    public decimal? AveError { get; set; }

    public decimal? AveStrokeTime { get; set; }

    public decimal? AveVelocity { get; set; }

    /// <summary>
    /// The Incr set repeats the same seven measures. Note the lower-case "incr" in AveT63incr and
    /// AveT86incr when matching names.
    /// </summary>
    public decimal? AveDeadTimeIncr { get; set; }

    public decimal? AveT63incr { get; set; }

    public decimal? AveT86incr { get; set; }

    public decimal? AveOvershootIncr { get; set; }

    public decimal? AveErrorIncr { get; set; }

    public decimal? AveStrokeTimeIncr { get; set; }

    public decimal? AveVelocityIncr { get; set; }

    /// <summary>
    /// The Decr set repeats the same seven measures, with the same lower-case spelling on the T63
    /// and T86 members.
    /// </summary>
    public decimal? AveDeadTimeDecr { get; set; }

    public decimal? AveT63decr { get; set; }

    public decimal? AveT86decr { get; set; }

    public decimal? AveOvershootDecr { get; set; }

    public decimal? AveErrorDecr { get; set; }

    public decimal? AveStrokeTimeDecr { get; set; }

    public decimal? AveVelocityDecr { get; set; }

    /// <summary>
    /// StepTime exists only on the group and has no counterpart on the run class.
    /// </summary>
    public decimal? StepTime { get; set; }

    public decimal? SupplyPressure { get; set; }

    public int? PressureUnit { get; set; }

    public bool? SingleActing { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public string? Result { get; set; }

    public string? FailReason { get; set; }

    public virtual TblTestGroup? TestGroup { get; set; }

    /// <summary>
    /// This list starts empty, so iterating it on a new group yields nothing rather than throwing.
    /// </summary>
    public virtual ICollection<TblTestStepIndividual> TblTestStepIndividuals { get; set; } = new List<TblTestStepIndividual>();
}
