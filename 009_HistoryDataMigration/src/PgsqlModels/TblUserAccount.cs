namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// User account row, copied column for column from the SQL Server table.
/// </summary>
public class TblUserAccount
{
    public int UserId { get; set; }

    public string? UserName { get; set; }

    public string? Password { get; set; }

    public bool Enabled { get; set; }

    public string? Comments { get; set; }

    public int RoleId { get; set; }

    public int AuthenticationMode { get; set; }
}
