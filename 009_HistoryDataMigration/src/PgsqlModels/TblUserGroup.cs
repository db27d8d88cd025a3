/*
 * Holds one user group row, linking a group to a role through the int RoleId and an Enabled flag.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblUserGroup
{
    public int GroupId { get; set; }

    public string GroupName { get; set; } = null!;

    public int RoleId { get; set; }

    public bool Enabled { get; set; }

    public string WinGroups { get; set; } = null!;

    public string? Description { get; set; }
}
