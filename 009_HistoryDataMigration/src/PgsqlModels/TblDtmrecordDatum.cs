/*
 * Holds one DTM record keyed by RowName and ProjectName. The Binary* payloads are strings, so
 * binary content must already be text-encoded.
 */
namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Table for storing DTM instance record
/// </summary>
public class TblDtmrecordDatum
{
    public int Id { get; set; }

    public string RowName { get; set; } = null!;

    public string ProjectName { get; set; } = null!;

    public string? BinaryCustomAttributes { get; set; }

    public string? BinaryDtm { get; set; }

    public string? BinaryEngineeringData { get; set; }

    /// <summary>
    /// Nullable bool: it can be null, true or false.
    /// </summary>
    public bool? IsActiveFlag { get; set; }

    public bool? IsValidFlag { get; set; }

    public string? XmlDtm { get; set; }
}
