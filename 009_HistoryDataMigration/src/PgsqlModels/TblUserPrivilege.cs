/*
 * Holds one named privilege with its Command text and an optional description.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblUserPrivilege
{
    public int PrivilegeId { get; set; }

    public string PrivilegeName { get; set; } = null!;

    public string Command { get; set; } = null!;

    public string? Description { get; set; }
}
