/*
 * Holds one audit-trail event with its device, user, log time and status. AcknowledgedTime is
 * nullable while LogTime is not, so a row may carry no acknowledgement time.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

public class TblAuditTrail
{
    public long AuditTrailId { get; set; }

    public int EventId { get; set; }

    public string DeviceId { get; set; }

    public string DeviceTag { get; set; }

    public string EventData { get; set; }

    public string EventDescription { get; set; }

    public string UserName { get; set; }

    public DateTime LogTime { get; set; }

    public int Status { get; set; }

    public DateTime? AcknowledgedTime { get; set; }

    public string AcknowledgedBy { get; set; }
}
