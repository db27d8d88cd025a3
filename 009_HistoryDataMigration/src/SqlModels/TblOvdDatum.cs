/*
 * Stores one Ovd data text for a manufacturer and device type, tagged with its source, origin and
 * timestamp.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public class TblOvdDatum
{
    public long Id { get; set; }

    public string DataSource { get; set; } = null!;

    public string ManufacturerId { get; set; } = null!;

    public string DeviceTypeId { get; set; } = null!;

    /// <summary>
    /// Only DeviceId is nullable here, so a row can omit the single device while the manufacturer
    /// and type ids stay required.
    /// </summary>
    public string? DeviceId { get; set; }

    public string DataFrom { get; set; } = null!;

    public DateTime OvdTimestamp { get; set; }

    public string OvdData { get; set; } = null!;
}
