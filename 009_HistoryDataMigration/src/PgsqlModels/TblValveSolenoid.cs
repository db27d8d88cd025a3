/*
 * Holds one solenoid row with its own nullable ValveId, electrical and flow specs, air set data
 * and approval details, all as nullable text, plus a QR code and an optional date range. Tag and
 * the spec fields come after the date fields, so field order does not group them.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

public class TblValveSolenoid
{
    public long Id { get; set; }

    public long? ValveId { get; set; }

    public string? Type { get; set; }

    public string? Manufacturer { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public string? Tag { get; set; }

    /// <summary>
    /// Voltage and RatedCv are text, so units and values arrive exactly as written.
    /// </summary>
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

    /// <summary>
    /// Approval data spans agency, approval list, description, note, enclosure rating and quantity;
    /// ApprovalQuantity is text, not a number.
    /// </summary>
    public string? ApprovalAgency { get; set; }

    public string? Approvals { get; set; }

    public string? ApprovalDescription { get; set; }

    public string? ApprovalNote { get; set; }

    public string? EnclosureRating { get; set; }

    public string? ApprovalQuantity { get; set; }
}
