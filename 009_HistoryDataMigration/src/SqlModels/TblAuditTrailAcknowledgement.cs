/*
 * Pairs an acknowledgement number with an event number, a device, event data and a short status
 * code.
 */
namespace HistoryDataMigration.SqlModels;

public class TblAuditTrailAcknowledgement
{
    public long AcknowledgementId { get; set; }

    public int EventId { get; set; }

    public string DeviceId { get; set; }

    public string EventData { get; set; }

    public short Status { get; set; }
}
