/*
 * Links a PrivilegeId to a source identified by the SourceId and Source pair.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblUserPrivilegeAssignment
{
    public int SourceId { get; set; }

    public int PrivilegeId { get; set; }

    public string Source { get; set; } = null!;
}
