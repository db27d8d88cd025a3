/*
 * Holds one user row: a 64-bit key and three nullable text fields.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblTestUser
{
    public long Id { get; set; }

    public string? UserName { get; set; }

    public string? UserRole { get; set; }

    public string? ValVue3UserName { get; set; }
}
