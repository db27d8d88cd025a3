/*
 * Holds parameter values and a stop-on-error flag for a named task on a target ProgId, with an
 * optional sequencer id and position.
 */
namespace HistoryDataMigration.SqlModels;

public class TblSequencerTaskOverride
{
    public int TaskOverrideId { get; set; }

    public string TargetDtmprogId { get; set; }

    public int? SequencerId { get; set; }

    public string TaskName { get; set; } = null!;

    public string ParameterValues { get; set; } = null!;

    public bool OnErrorStop { get; set; }

    public int? Position { get; set; }
}
