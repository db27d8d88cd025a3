/*
 * Describes one solenoid: its tag, model, voltage, connections, airset and approval details, all
 * as nullable strings. Unlike the collection-owning valve tables here, the reference runs the
 * other way: each solenoid holds an optional ValveId and a single Valve reference.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public class TblValveSolenoid
{
    public long Id { get; set; }

    /// <summary>
    /// Nullable, so a solenoid row can exist with no valve linked.
    /// </summary>
    public long? ValveId { get; set; }

    public string? Type { get; set; }

    public string? Manufacturer { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public string? Tag { get; set; }

    public string? Voltage { get; set; }

    public string? BodyMaterial { get; set; }

    public string? OrificeSize { get; set; }

    public string? Model { get; set; }

    public string? ElectricConnection { get; set; }

    public string? Position { get; set; }

    public string? Action { get; set; }

    public string? RatedCv { get; set; }

    public string? MaxShutoff { get; set; }

    public string? AirConnection { get; set; }

    public string? Sunshade { get; set; }

    public string? Airset { get; set; }

    public string? AirsetGauge { get; set; }

    public string? AirsetGaugeInternals { get; set; }

    public string? ApprovalAgency { get; set; }

    public string? Approvals { get; set; }

    public string? ApprovalDescription { get; set; }

    public string? ApprovalNote { get; set; }

    public string? EnclosureRating { get; set; }

    public string? ApprovalQuantity { get; set; }

    /// <summary>
    /// Has no default instance, so it stays null until it is set or loaded.
    /// </summary>
    public virtual TblValveInformation? Valve { get; set; }
}
