/*
 * Holds the lockout state for one user: a failure count, a locked flag and an optional lockout
 * time.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public partial class TblUserLockOut
{
    public int UserId { get; set; }

    public string? UserName { get; set; }

    /// <summary>
    /// FailTimes starts at 0 and IsLockOut at false on a new instance, and this class does no
    /// counting itself.
    /// </summary>
    public int FailTimes { get; set; }

    public bool IsLockOut { get; set; }

    public DateTime? LockOutTime { get; set; }
}
