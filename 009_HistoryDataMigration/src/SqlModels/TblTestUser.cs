/*
 * Holds a test user with a name, a role string, a ValVue3UserName, and the TblTestOperation rows
 * linked to that user, starting as an empty list.
 */
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public partial class TblTestUser
{
    public long Id { get; set; }

    public string? UserName { get; set; }

    public string? UserRole { get; set; }

    /// <summary>
    /// All three text fields are nullable, and no rule here ties ValVue3UserName to UserName.
    /// </summary>
    public string? ValVue3UserName { get; set; }

    public virtual ICollection<TblTestOperation> TblTestOperations { get; set; } = new List<TblTestOperation>();
}
