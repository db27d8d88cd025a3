/*
 * Pairs a protocol id with its required name.
 */
namespace HistoryDataMigration.SqlModels;

public class TblDtmprotocol
{
    public string ProtocolId { get; set; } = null!;

    public string Name { get; set; } = null!;
}
