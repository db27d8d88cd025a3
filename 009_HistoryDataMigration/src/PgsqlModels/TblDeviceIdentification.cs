/*
 * Holds identification values for one device type. Every string here is optional except
 * DeviceTypeId and Fdtxml, and an integer DeviceTypeId0 sits beside the string DeviceTypeId.
 */
namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Identification tight to DTM from ProductIdentification.xml
/// </summary>
public class TblDeviceIdentification
{
    public string DeviceTypeId { get; set; } = null!;

    public string? SubDeviceType { get; set; }

    public string? ManufacturerId { get; set; }

    public string? Information { get; set; }

    public string? SoftwareRevisionId { get; set; }

    public string? HardwareRevisionId { get; set; }

    public string? DtmsupportLevelId { get; set; }

    public string? AddressId { get; set; }

    public string? BusProtocolId { get; set; }

    public string? BusProtocolVersionId { get; set; }

    public string? TagId { get; set; }

    public string? SerialNumberId { get; set; }

    public string Fdtxml { get; set; } = null!;

    public string? ProtocolId { get; set; }

    /// <summary>
    /// Integer, unlike the string DeviceTypeId, and of the same int type as
    /// TblDeviceType.DeviceTypeId; it reads 0 when not set.
    /// </summary>
    public int DeviceTypeId0 { get; set; }
}
