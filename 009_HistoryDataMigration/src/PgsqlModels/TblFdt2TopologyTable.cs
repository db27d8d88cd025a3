/*
 * Pairs a NodeId with its DataIndex under an int ProjectId.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblFdt2TopologyTable
{
    public string NodeId { get; set; } = null!;

    public string DataIndex { get; set; } = null!;

    public int ProjectId { get; set; }
}
