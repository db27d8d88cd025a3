/*
 * Entity class that links an integer event ID to its category and type strings.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblAuditTrailCategory
{
    public int EventId { get; set; }

    public string EventCategory { get; set; }

    public string EventType { get; set; }
}
