/*
 * Associates an identified device with a serial number, along with an active flag and an integer
 * AssocType.
 */
namespace HistoryDataMigration.SqlModels;

public class TblPositionerValveAssoc
{
    public int Id { get; set; }

    public string ManufacturerId { get; set; } = null!;

    public string DeviceTypeId { get; set; } = null!;

    public string DeviceId { get; set; } = null!;

    public string SerialNumber { get; set; } = null!;

    public bool IsActive { get; set; }

    public int AssocType { get; set; }
}
