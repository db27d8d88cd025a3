/*
 * Holds one topology record row keyed by an int Id, with text payload fields.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblTopologyRecordDatum
{
    public int Id { get; set; }

    /// <summary>
    /// null! only silences nullable warnings; a new instance still holds null here until assigned.
    /// </summary>
    public string RowName { get; set; } = null!;

    public string ProjectName { get; set; } = null!;

    public string? BinaryCustomAttributes { get; set; }

    public string? BinaryEngineeringData { get; set; }
}
