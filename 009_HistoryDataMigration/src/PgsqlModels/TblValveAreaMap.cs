/*
 * Maps a valve serial number to an area row name within one project; only ProjectName is
 * non-nullable.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblValveAreaMap
{
    public long Id { get; set; }

    /// <summary>
    /// 用来将模型中的Area和Valve关联起来，值为[Topology].[RowName]
    /// </summary>
    public string? AreaRowName { get; set; }

    public string? ValveSerialNumber { get; set; }

    public string ProjectName { get; set; } = null!;
}
