/*
 * Records one task within a sequencer execution: target device and ProgId, task name, TaskSequence
 * position, parameters, stop-on-error flag, start and end times, status, result and device info.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public class TblSequencerTaskExecution
{
    public long Id { get; set; }

    /// <summary>
    /// This long matches the long Id of TblSequencerExecution and is named after the
    /// SequencerExecution navigation plus Id, the pairing that EF Core's conventions look for.
    /// </summary>
    public long SequencerExecutionId { get; set; }

    public string Dtmname { get; set; } = null!;

    public string DeviceTag { get; set; } = null!;

    public string TargetDtmprogId { get; set; } = null!;

    public string TaskName { get; set; } = null!;

    public int TaskSequence { get; set; }

    public string? Parameters { get; set; }

    public bool OnErrorStop { get; set; }

    public DateTime? StartTime { get; set; }

    public DateTime? EndTime { get; set; }

    public short? Status { get; set; }

    public string? Result { get; set; }

    public string? DeviceInfo { get; set; }

    public virtual TblSequencerExecution SequencerExecution { get; set; } = null!;
}
