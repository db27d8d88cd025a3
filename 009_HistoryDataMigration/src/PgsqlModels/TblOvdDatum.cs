/*
 * Stores one OVD payload for a device identified by manufacturer, device type and device ids,
 * along with its data source, origin and timestamp.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// OVD data
/// </summary>
public class TblOvdDatum
{
    public long Id { get; set; }

    public string? DataSource { get; set; }

    public string ManufacturerId { get; set; } = null!;

    public string DeviceTypeId { get; set; } = null!;

    public string DeviceId { get; set; } = null!;

    public string DataFrom { get; set; } = null!;

    /// <summary>
    /// Non-nullable; if never set it stays DateTime.MinValue.
    /// </summary>
    public DateTime OvdTimestamp { get; set; }

    /// <summary>
    /// Containst Type and Parameters
    /// </summary>
    public string OvdData { get; set; } = null!;
}
