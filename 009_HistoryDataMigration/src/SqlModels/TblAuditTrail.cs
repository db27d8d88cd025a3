/*
 * Records one logged audit event for a device: event number, tag, event data, user, log time and
 * status, with an optional acknowledgement time and user.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public class TblAuditTrail
{
    public long AuditTrailId { get; set; }

    public int EventId { get; set; }

    public string DeviceId { get; set; }

    public string DeviceTag { get; set; } = null!;

    public string EventData { get; set; }

    public string? EventDescription { get; set; }

    public string UserName { get; set; }

    public DateTime LogTime { get; set; }

    public short Status { get; set; }

    /// <summary>
    /// Unlike LogTime, this is nullable, so a row can exist without any acknowledgement time.
    /// </summary>
    public DateTime? AcknowledgedTime { get; set; }

    public string AcknowledgedBy { get; set; }
}
