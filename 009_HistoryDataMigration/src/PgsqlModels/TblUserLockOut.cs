/*
 * Holds per-user lockout state: a failure count, a lock flag and an optional lock time.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

public class TblUserLockOut
{
    public int UserId { get; set; }

    public string UserName { get; set; } = null!;

    public int FailTimes { get; set; }

    public bool IsLockOut { get; set; }

    public DateTime? LockOutTime { get; set; }
}
