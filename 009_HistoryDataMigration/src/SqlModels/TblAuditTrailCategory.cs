/*
 * Maps an event number to a required category and an optional type.
 */
namespace HistoryDataMigration.SqlModels;

public class TblAuditTrailCategory
{
    public int EventId { get; set; }

    public string EventCategory { get; set; } = null!;

    public string? EventType { get; set; }
}
