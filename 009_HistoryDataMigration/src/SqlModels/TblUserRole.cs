/*
 * Holds one role, with RoleName, a non-nullable RoleEnum integer and a description, keyed by
 * RoleId.
 */
namespace HistoryDataMigration.SqlModels;

public partial class TblUserRole
{
    public int RoleId { get; set; }

    public string? RoleName { get; set; }

    public int RoleEnum { get; set; }

    public string? Description { get; set; }
}
