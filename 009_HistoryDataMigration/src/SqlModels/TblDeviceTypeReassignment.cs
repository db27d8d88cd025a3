/*
 * Records a reassignment entry: a numbered row holding a device type id, a manufacturer id, a
 * device type name and its XML.
 */
namespace HistoryDataMigration.SqlModels;

public class TblDeviceTypeReassignment
{
    public int AssignmentId { get; set; }

    public string DeviceTypeId { get; set; } = null!;

    public string ManufacturerId { get; set; } = null!;

    public string DeviceTypeName { get; set; } = null!;

    public string DeviceTypeXml { get; set; } = null!;
}
