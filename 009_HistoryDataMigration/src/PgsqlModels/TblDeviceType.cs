/*
 * Describes one device type with required name, version, date, vendor, type, Id, Idversion, Fdtxml
 * and icon strings, plus an optional classification and data-set format.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Device Type with ID from Adapter and current XML SSD Format
/// </summary>
public class TblDeviceType
{
    public int DeviceTypeId { get; set; }

    public string Name { get; set; } = null!;

    public string Version { get; set; } = null!;

    /// <summary>
    /// Stored as text; nothing here parses or checks its format.
    /// </summary>
    public string Date { get; set; } = null!;

    public string Vendor { get; set; } = null!;

    public string? Classification { get; set; }

    public string Type { get; set; } = null!;

    public string Id { get; set; } = null!;

    public string Idversion { get; set; } = null!;

    public string Fdtxml { get; set; } = null!;

    public string DeviceIcon { get; set; } = null!;

    public string? CurrentDataSetFormat { get; set; }

    /// <summary>
    /// Nullable int, the same type as TblDtminfo.Dtmid.
    /// </summary>
    public int? Dtmid { get; set; }
}
