/*
 * Entity class that pairs an event ID and a device ID with event data and an integer status for an
 * acknowledgement row.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblAuditTrailAcknowledgement
{
    public long AcknowledgementId { get; set; }

    public int EventId { get; set; }

    public string DeviceId { get; set; }

    public string EventData { get; set; }

    public int Status { get; set; }
}
