/*
 * Describes a valve's tubing, fittings and airset gauge set as nullable strings. It also holds a
 * Qrcode, an optional date range and the linked TblValveInformation rows.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public class TblValveTubingAirset
{
    public long Id { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public string? Airset { get; set; }

    public string? AirsetGauge { get; set; }

    public string? AirsetGaugeInternals { get; set; }

    /// <summary>
    /// Stored as text, like every quantity property in these classes.
    /// </summary>
    public string? AirsetQuantity { get; set; }

    public string? TubingMaterial { get; set; }

    public string? TubingSize { get; set; }

    public string? FittingType { get; set; }

    public string? GaugeScale { get; set; }

    public virtual ICollection<TblValveInformation> TblValveInformations { get; set; } = new List<TblValveInformation>();
}
