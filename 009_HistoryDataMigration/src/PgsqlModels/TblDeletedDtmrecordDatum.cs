/*
 * Mirrors TblDtmrecordDatum's id, name and payload string properties but drops its two nullable
 * flags and adds a required ProgId; the class carries data only, with no logic.
 */
namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Table for storing deleted DTM instance record
/// </summary>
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
