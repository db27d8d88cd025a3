/*
 * Holds a required Key with nullable Id, Descriptor and DataIndex strings.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblFdt2DtminstanceDataTable
{
    public string? Id { get; set; }

    public string? Descriptor { get; set; }

    public string? DataIndex { get; set; }

    public string Key { get; set; } = null!;
}
