/*
 * Keeps a row name record per project, with optional custom attribute, binary, engineering and XML
 * payloads stored as strings, plus a required ProgId.
 */
namespace HistoryDataMigration.SqlModels;

public class TblDeletedDtmrecordDatum
{
    public int Id { get; set; }

    public string RowName { get; set; } = null!;

    public string ProjectName { get; set; } = null!;

    public string? BinaryCustomAttributes { get; set; }

    public string? BinaryDtm { get; set; }

    public string? BinaryEngineeringData { get; set; }

    public string? XmlDtm { get; set; }

    public string ProgId { get; set; } = null!;
}
