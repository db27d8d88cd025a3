/*
 * Entity class that pairs a string format ID with a description.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblDataSetFormat
{
    public string FormatId { get; set; }

    public string Description { get; set; }
}
