/*
 * Holds one booster row with optional text specs for the booster, its inlet accessory and its air
 * set, plus a QR code and an optional date range. Unlike the material tables, it carries its own
 * ValveId.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

public class TblValveBooster
{
    public long Id { get; set; }

    /// <summary>
    /// Nullable, so a booster row can exist with no valve link.
    /// </summary>
    public long? ValveId { get; set; }

    public string? Tag { get; set; }

    /// <summary>
    /// Qty is text like every spec field here, so any numeric use needs parsing first.
    /// </summary>
    public string? Qty { get; set; }

    public string? Manufacturer { get; set; }

    public string? Model { get; set; }

    public string? TempRange { get; set; }

    public string? AirConnection { get; set; }

    public string? MaxInputPressure { get; set; }

    public string? MaxOutputPressure { get; set; }

    public string? Construction { get; set; }

    public string? InletAccessoryType { get; set; }

    public string? InletAccessoryManufacturer { get; set; }

    public string? InletAccessoryModel { get; set; }

    public string? InletAirConnection { get; set; }

    public string? InletAirsetGauge { get; set; }

    public string? InletAirsetGaugeInternals { get; set; }

    public string? InletAirsetSetPressure { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }
}
