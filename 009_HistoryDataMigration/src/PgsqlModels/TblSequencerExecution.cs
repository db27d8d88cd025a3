/*
 * Records one run that refers to a sequencer by int SequencerId. It also keeps the sequencer's
 * name, run flags, optional times, report id and user.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

public class TblSequencerExecution
{
    public long Id { get; set; }

    public int SequencerId { get; set; }

    public string SequencerName { get; set; } = null!;

    public DateTime? ScheduledTime { get; set; }

    public bool ExecuteNow { get; set; }

    public bool ExecuteConcurrent { get; set; }

    public bool ReportResult { get; set; }

    /// <summary>
    /// Nullable, unlike the bool flags, which default to false.
    /// </summary>
    public DateTime? StartTime { get; set; }

    public bool Dismissed { get; set; }

    public string? ReportId { get; set; }

    public string UserName { get; set; } = null!;
}
