/*
 * Describes how a device type is identified, through optional id, revision, address, protocol,
 * tag, serial number and Fdtxml strings, a required protocol id, and one linked TblDeviceType.
 */
namespace HistoryDataMigration.SqlModels;

public class TblDeviceIdentification
{
    public string? DeviceTypeId { get; set; }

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

    public string? Fdtxml { get; set; }

    public string ProtocolId { get; set; } = null!;

    /// <summary>
    /// The 0 suffix keeps this int apart from the string DeviceTypeId above, because one class
    /// cannot declare two members with the same name.
    /// </summary>
    public int DeviceTypeId0 { get; set; }

    public virtual TblDeviceType DeviceTypeId0Navigation { get; set; } = null!;
}
