/*
 * Overrides a named task's parameter values and OnErrorStop for an optional SequencerId and
 * TargetDtmprogId, with a nullable Position.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblSequencerTaskOverride
{
    public int TaskOverrideId { get; set; }

    public string? TargetDtmprogId { get; set; }

    public int? SequencerId { get; set; }

    public string? TaskName { get; set; }

    public string? ParameterValues { get; set; }

    public bool OnErrorStop { get; set; }

    public int? Position { get; set; }
}
