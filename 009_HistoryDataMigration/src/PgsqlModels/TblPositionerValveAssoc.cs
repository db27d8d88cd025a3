namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// association Positioner and Valve
/// </summary>
public class TblPositionerValveAssoc
{
    public int Id { get; set; }

    public string ManufacturerId { get; set; } = null!;

    public string DeviceTypeId { get; set; } = null!;

    public string DeviceId { get; set; } = null!;

    public string SerialNumber { get; set; } = null!;

    /// <summary>
    /// IsActive is non-nullable and defaults to false unless set.
    /// </summary>
    public bool IsActive { get; set; }

    /// <summary>
    /// 1-OVD   2-Parameters  3-Manual Input
    /// </summary>
    public int AssocType { get; set; }
}
