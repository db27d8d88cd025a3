/*
 * Records one task step whose long SequencerExecutionId has the type of TblSequencerExecution.Id.
 * It also keeps the step's order, parameters, timing, status and result.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Task execution of sub tasks of a sequencer
/// </summary>
public class TblSequencerTaskExecution
{
    public long Id { get; set; }

    public long SequencerExecutionId { get; set; }

    public string Dtmname { get; set; } = null!;

    public string? DeviceTag { get; set; }

    public string? TargetDtmprogId { get; set; }

    public string? TaskName { get; set; }

    /// <summary>
    /// Non-nullable int, so it defaults to 0 when unset.
    /// </summary>
    public int TaskSequence { get; set; }

    public string Parameters { get; set; } = null!;

    public bool OnErrorStop { get; set; }

    public DateTime? StartTime { get; set; }

    public DateTime? EndTime { get; set; }

    /// <summary>
    /// Nullable int; this class sets no range for it.
    /// </summary>
    public int? Status { get; set; }

    public string? Result { get; set; }

    public string? DeviceInfo { get; set; }
}
