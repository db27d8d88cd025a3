/*
 * Describes a signal transducer's make, input and output signals, range, connections, mounting and
 * airset details as nullable strings. It also holds a date range and the TblValveInformation rows
 * that use it.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public class TblValveTransducer
{
    public long Id { get; set; }

    public string? Tag { get; set; }

    /// <summary>
    /// Quantity is text, so nothing here checks that it is numeric.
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

    /// <summary>
    /// Empty by default, so a new instance needs no null check.
    /// </summary>
    public virtual ICollection<TblValveInformation> TblValveInformations { get; set; } = new List<TblValveInformation>();
}
