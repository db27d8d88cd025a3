/*
 * Holds a numbered configuration for one device identified by ManufacturerId, DeviceTypeId and
 * DeviceId, with optional revisions, tag, Dtmid and ProgId.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Device Iodule Configuration
/// </summary>
public class TblPositionerConfiguration
{
    public long Id { get; set; }

    public string ManufacturerId { get; set; } = null!;

    public string DeviceTypeId { get; set; } = null!;

    public string DeviceId { get; set; } = null!;

    public string? Configuration { get; set; }

    public int? Version { get; set; }

    /// <summary>
    /// FromDate and ThruDate are both nullable, and nothing here checks that one comes before the
    /// other.
    /// </summary>
    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public string? HardwareRev { get; set; }

    public string? SoftwareRev { get; set; }

    public string? Tag { get; set; }

    public string? Dtmid { get; set; }

    public string? ProgId { get; set; }
}
