/*
 * Holds one transfer lockup row: a long Id, three model strings, a QR code, an optional FromDate
 * and ThruDate, then fixed numbered groups for three valves and one airset, all as nullable text.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

public class TblValveTransferLockup
{
    public long Id { get; set; }
    
    public string? Model1 { get; set; }

    public string? Model2 { get; set; }

    public string? Model3 { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public string? Valve1Tag { get; set; }

    public string? Valve1BodyMaterial { get; set; }

    public string? Valve1Quantity { get; set; }

    public string? Valve1SetPressure { get; set; }

    /// <summary>
    /// Unlike Valve1, the Valve2 and Valve3 groups have no set pressure field.
    /// </summary>
    public string? Valve2Tag { get; set; }

    public string? Valve2BodyMaterial { get; set; }

    public string? Valve2Quantity { get; set; }

    public string? Valve3Tag { get; set; }

    public string? Valve3BodyMaterial { get; set; }

    public string? Valve3Quantity { get; set; }

    public string? AirsetTag { get; set; }

    public string? AirsetModel { get; set; }

    public string? AirsetQuantity { get; set; }

    public string? AirsetSetPressure { get; set; }
}
