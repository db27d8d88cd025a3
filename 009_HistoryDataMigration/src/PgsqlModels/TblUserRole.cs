/*
 * Holds one role row: name, an int RoleEnum code and an optional description.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblUserRole
{
    public int RoleId { get; set; }

    public string RoleName { get; set; } = null!;

    public int RoleEnum { get; set; }

    public string? Description { get; set; }
}
