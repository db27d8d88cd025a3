/*
 * Pairs a Dtmname with an AreaRowName inside one project; only CriticalityLevel is declared
 * nullable.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblDeviceAreaMap
{
    public long Id { get; set; }

    public string AreaRowName { get; set; } = null!;

    public string Dtmname { get; set; } = null!;

    public string ProjectName { get; set; } = null!;

    public int? CriticalityLevel { get; set; }
}
