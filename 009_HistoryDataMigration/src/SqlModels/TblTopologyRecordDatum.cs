/*
 * Holds one topology record, identified by an int Id and named by RowName within a ProjectName.
 */
namespace HistoryDataMigration.SqlModels;

public partial class TblTopologyRecordDatum
{
    public int Id { get; set; }

    public string? RowName { get; set; }

    public string? ProjectName { get; set; }

    /// <summary>
    /// Both Binary fields are typed as string, so their contents pass through this class as text
    /// with no conversion.
    /// </summary>
    public string? BinaryCustomAttributes { get; set; }

    public string? BinaryEngineeringData { get; set; }
}
