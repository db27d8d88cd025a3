/*
 * Names a sequencer by int Id, optionally with a TargetDtmprogId.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblSequencer
{
    public int Id { get; set; }

    public string Name { get; set; } = null!;

    public string? TargetDtmprogId { get; set; }
}
