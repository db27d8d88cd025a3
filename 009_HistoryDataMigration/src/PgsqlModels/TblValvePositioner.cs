/*
 * Holds one positioner record covering identity, signal and range, diagnostics, mounting,
 * materials, air and electric connections and option flags, all as nullable text, plus a QR code
 * and a FromDate-ThruDate range. It has no ValveId of its own; TblValveInformation reaches it
 * through PositionerId.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

public class TblValvePositioner
{
    public long Id { get; set; }

    public string? Tag { get; set; }

    public string? Type { get; set; }

    public string? Manufacturer { get; set; }

    public string? Model { get; set; }

    public string? ModelNumber { get; set; }

    public string? Display { get; set; }

    public string? InputSignal { get; set; }

    /// <summary>
    /// Range is text, so its bounds are not parsed here.
    /// </summary>
    public string? Range { get; set; }

    public string? DiagLevel { get; set; }

    public string? Pneumatics { get; set; }

    public string? Controller { get; set; }

    public string? TransmitSwitch { get; set; }

    /// <summary>
    /// Yes-or-no options such as Tropical, Offshore, DoubleActing and Sunshade are strings, not
    /// bools, so callers must read whatever text the source wrote.
    /// </summary>
    public string? Tropical { get; set; }

    public string? RemoteMount { get; set; }

    public string? MountingKit { get; set; }

    public string? Offshore { get; set; }

    public string? CoverMaterial { get; set; }

    public string? CaseMaterial { get; set; }

    public string? Action { get; set; }

    public string? CamCharacteristic { get; set; }

    public string? AirConnection { get; set; }

    public string? ElectricConnection { get; set; }

    public string? Airset { get; set; }

    public string? AirsetGauge { get; set; }

    /// <summary>
    /// Spelled without the t found in AirsetGaugeInternals on the solenoid and booster tables; code
    /// that matches field names across tables must allow for this.
    /// </summary>
    public string? GaugeInterals { get; set; }

    public string? InternalMaterial { get; set; }

    public string? PositionerGauges { get; set; }

    public string? DoubleActing { get; set; }

    public string? LightningProtection { get; set; }

    public string? EpoxyCoat { get; set; }

    public string? FirmwareDownload { get; set; }

    public string? TightShutoff { get; set; }

    public string? Sunshade { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }
}
