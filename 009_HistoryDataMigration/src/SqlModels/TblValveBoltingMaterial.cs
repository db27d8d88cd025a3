/*
 * Holds the bolting materials for a valve as eight nullable strings, from body studs to flat
 * washers, with a Qrcode, a validity date pair, and the valve information rows that reference it.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public partial class TblValveBoltingMaterial
{
    public long Id { get; set; }

    public string? BodyStud { get; set; }

    public string? BodyNut { get; set; }

    public string? BodyGasket { get; set; }

    public string? FlangeScrew { get; set; }

    public string? EndFlange { get; set; }

    public string? PinShaftGasket { get; set; }

    public string? BonnetScrew { get; set; }

    public string? FlatWasher { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    /// <summary>
    /// This collection starts empty and can hold several valve information rows that share one
    /// bolting record.
    /// </summary>
    public virtual ICollection<TblValveInformation> TblValveInformations { get; set; } = new List<TblValveInformation>();
}
