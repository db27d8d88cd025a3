/*
 * Holds one privilege with a name, a Command string and a description, keyed by PrivilegeId.
 */
namespace HistoryDataMigration.SqlModels;

public partial class TblUserPrivilege
{
    public int PrivilegeId { get; set; }

    public string? PrivilegeName { get; set; }

    public string? Command { get; set; }

    public string? Description { get; set; }
}
