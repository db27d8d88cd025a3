/*
 * Holds one booster fitted to a valve, with its own fields and its inlet accessory fields, all as
 * text. A Qrcode and a validity date pair go with them. Unlike the shared material records, it
 * points upward through ValveId and Valve to one TblValveInformation, whose TblValveBoosters
 * collection lists it.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public partial class TblValveBooster
{
    public long Id { get; set; }

    public long? ValveId { get; set; }

    public string? Tag { get; set; }

    /// <summary>
    /// Qty and both pressure fields are strings, so no arithmetic is possible on them without
    /// parsing.
    /// </summary>
    public string? Qty { get; set; }

    public string? Manufacturer { get; set; }

    public string? Model { get; set; }

    public string? TempRange { get; set; }

    public string? AirConnection { get; set; }

    public string? MaxInputPressure { get; set; }

    public string? MaxOutputPressure { get; set; }

    public string? Construction { get; set; }

    /// <summary>
    /// The Inlet fields describe an accessory on the booster's inlet, kept as columns on this same
    /// row rather than as a separate entity.
    /// </summary>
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

    public virtual TblValveInformation? Valve { get; set; }
}
