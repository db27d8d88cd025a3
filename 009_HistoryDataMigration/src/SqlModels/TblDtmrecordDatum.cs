/*
 * Holds a row name record per project, with optional custom attribute, binary, engineering and XML
 * payloads stored as strings.
 */
namespace HistoryDataMigration.SqlModels;

public class TblDtmrecordDatum
{
    public int Id { get; set; }

    public string RowName { get; set; } = null!;

    public string ProjectName { get; set; } = null!;

    public string? BinaryCustomAttributes { get; set; }

    public string? BinaryDtm { get; set; }

    public string? BinaryEngineeringData { get; set; }

    /// <summary>
    /// Both flags are bool?, so null is a third state distinct from false and must be handled when
    /// reading.
    /// </summary>
    public bool? IsActiveFlag { get; set; }

    public bool? IsValidFlag { get; set; }

    public string? XmlDtm { get; set; }
}
