/*
 * Holds one transducer row as plain settable properties: a long Id, nullable text fields
 * describing the device and its signals, connections and mounting, a QR code string, and an
 * optional FromDate and ThruDate. Nothing is validated or derived here.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

public class TblValveTransducer
{
    public long Id { get; set; }

    public string? Tag { get; set; }

    /// <summary>
    /// Quantity is kept as text, not a number, so any parsing is left to the caller.
    /// </summary>
    public string? Qty { get; set; }

    public string? Manufacturer { get; set; }

    public string? Model { get; set; }

    public string? InputSignal { get; set; }

    public string? OutputSignal { get; set; }

    public string? Range { get; set; }

    public string? Sunshade { get; set; }

    public string? Action { get; set; }

    public string? AirConnection { get; set; }

    public string? ElectricConnection { get; set; }

    public string? Mount { get; set; }

    public string? Airset { get; set; }

    public string? AirsetGauge { get; set; }

    public string? GaugeInterals { get; set; }

    public string? Qrcode { get; set; }
    
    public DateTime? FromDate { get; set; }
    
    public DateTime? ThruDate { get; set; }
}
