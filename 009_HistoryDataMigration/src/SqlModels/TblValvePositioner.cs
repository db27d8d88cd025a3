/*
 * Holds the positioner specification for a valve. It has identity fields such as tag, manufacturer
 * and model, then signal, range, options, materials and connection fields, all as nullable
 * strings. A Qrcode and a validity date pair go with them, along with the valve information rows
 * that reference it.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public partial class TblValvePositioner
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
    /// Range and InputSignal are text, so any numeric span has to be parsed by the caller.
    /// </summary>
    public string? Range { get; set; }

    public string? DiagLevel { get; set; }

    public string? Pneumatics { get; set; }

    public string? Controller { get; set; }

    /// <summary>
    /// Option fields such as TransmitSwitch, Tropical, Offshore, LightningProtection and Sunshade
    /// are strings, not booleans, so their values are whatever text was stored.
    /// </summary>
    public string? TransmitSwitch { get; set; }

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
    /// GaugeInterals is spelled as shown, and code that maps by name must use this exact spelling.
    /// </summary>
    public string? GaugeInterals { get; set; }

    public string? InternalMaterial { get; set; }

    public string? PositionerGauges { get; set; }

    /// <summary>
    /// DoubleActing is a string here, while the test group classes use a nullable bool named
    /// SingleActing.
    /// </summary>
    public string? DoubleActing { get; set; }

    public string? LightningProtection { get; set; }

    public string? EpoxyCoat { get; set; }

    public string? FirmwareDownload { get; set; }

    public string? TightShutoff { get; set; }

    public string? Sunshade { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    /// <summary>
    /// This collection starts empty on a new instance.
    /// </summary>
    public virtual ICollection<TblValveInformation> TblValveInformations { get; set; } = new List<TblValveInformation>();
}
