/*
 * Holds one tubing and airset row: a long Id, a QR code, an optional FromDate and ThruDate, and
 * nullable text for airset, gauge, quantity, tubing and fitting details.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

public class TblValveTubingAirset
{
    public long Id { get; set; }
    
    public string? Qrcode { get; set; }
    
    public DateTime? FromDate { get; set; }
    
    public DateTime? ThruDate { get; set; }

    public string? Airset { get; set; }

    public string? AirsetGauge { get; set; }

    public string? AirsetGaugeInternals { get; set; }

    public string? AirsetQuantity { get; set; }

    public string? TubingMaterial { get; set; }

    public string? TubingSize { get; set; }

    public string? FittingType { get; set; }

    public string? GaugeScale { get; set; }
}
