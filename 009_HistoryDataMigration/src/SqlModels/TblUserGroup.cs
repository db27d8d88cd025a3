/*
 * Holds a user group with a name, a RoleId, an enabled flag, a WinGroups string and a description.
 */
namespace HistoryDataMigration.SqlModels;

public partial class TblUserGroup
{
    public int GroupId { get; set; }

    public string? GroupName { get; set; }

    public int RoleId { get; set; }

    public bool Enabled { get; set; }

    /// <summary>
    /// WinGroups is one nullable string, so any list it holds stays in that single value.
    /// </summary>
    public string? WinGroups { get; set; }

    public string? Description { get; set; }
}
