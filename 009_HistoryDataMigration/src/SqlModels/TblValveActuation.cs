/*
 * Holds one valve actuation record as text fields: model, type, size, bench range, travel, air
 * action and so on, with a Qrcode and a validity date pair. Each TblValveInformation that points
 * to this row appears in its collection.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public partial class TblValveActuation
{
    public long Id { get; set; }

    public string? Model { get; set; }

    public string? Type { get; set; }

    public string? Size { get; set; }

    public string? BenchRange { get; set; }

    /// <summary>
    /// Travel and BenchRange are strings, so any numeric use needs parsing elsewhere.
    /// </summary>
    public string? Travel { get; set; }

    public string? AirAction { get; set; }

    public string? FailPosition { get; set; }

    public string? Shutoff { get; set; }

    public string? Handwheel { get; set; }

    public string? Mounting { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    /// <summary>
    /// This collection starts empty, and several valve information rows may reference one actuation
    /// record.
    /// </summary>
    public virtual ICollection<TblValveInformation> TblValveInformations { get; set; } = new List<TblValveInformation>();
}
