/*
 * Holds a user account row with name, password, enabled flag, comments, role and authentication
 * mode, linked to no other entity here.
 */
namespace HistoryDataMigration.SqlModels;

public partial class TblUserAccount
{
    public int UserId { get; set; }

    public string? UserName { get; set; }

    public string? Password { get; set; }

    /// <summary>
    /// Enabled, RoleId and AuthenticationMode are not nullable, so a new instance starts at false,
    /// 0 and 0.
    /// </summary>
    public bool Enabled { get; set; }

    public string? Comments { get; set; }

    public int RoleId { get; set; }

    public int AuthenticationMode { get; set; }
}
