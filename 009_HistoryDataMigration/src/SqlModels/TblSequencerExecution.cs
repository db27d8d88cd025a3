/*
 * Records one run of a sequencer: its id and name, an optional scheduled time, immediate,
 * concurrent and report flags, start time, dismissal, report id and user, plus its task execution
 * rows, starting from an empty list.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public class TblSequencerExecution
{
    public long Id { get; set; }

    public int SequencerId { get; set; }

    public string SequencerName { get; set; } = null!;

    public DateTime? ScheduledTime { get; set; }

    public bool ExecuteNow { get; set; }

    public bool ExecuteConcurrent { get; set; }

    public bool ReportResult { get; set; }

    public DateTime? StartTime { get; set; }

    public bool Dismissed { get; set; }

    public string ReportId { get; set; }

    public string UserName { get; set; }

    public virtual ICollection<TblSequencerTaskExecution> TblSequencerTaskExecutions { get; set; } = new List<TblSequencerTaskExecution>();
}
