/*
 * Pairs a PrivilegeId with a SourceId, plus Source as free text, with no navigation properties
 * between them.
 */
namespace HistoryDataMigration.SqlModels;

public partial class TblUserPrivilegeAssignment
{
    public int SourceId { get; set; }

    public int PrivilegeId { get; set; }

    public string? Source { get; set; }
}
