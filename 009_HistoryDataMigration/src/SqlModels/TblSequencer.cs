/*
 * Names a sequencer by integer Id and the ProgId it targets.
 */
namespace HistoryDataMigration.SqlModels;

public class TblSequencer
{
    public int Id { get; set; }

    public string Name { get; set; } = null!;

    public string TargetDtmprogId { get; set; } = null!;
}
