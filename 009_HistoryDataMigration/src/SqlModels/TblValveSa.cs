/*
 * Data class for one valve's descriptive attributes, such as model number, size, rating, trim and
 * leakage, each stored as a nullable string. Each record also carries a Qrcode, an optional
 * FromDate–ThruDate range and the TblValveInformation rows that link to it.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public class TblValveSa
{
    public long Id { get; set; }

    public string? ModelNumber { get; set; }

    public string? Type { get; set; }

    public string? Line { get; set; }

    public string? Size { get; set; }

    public string? Rating { get; set; }

    public string? Ends { get; set; }

    public string? FaceFinish { get; set; }

    public string? BonnetType { get; set; }

    public string? TrimType { get; set; }

    public string? RatedCv { get; set; }

    public string? TrimCharacteristic { get; set; }

    public string? PlugType { get; set; }

    public string? SeatType { get; set; }

    public string? Leakage { get; set; }

    public string? FlowAction { get; set; }

    public string? Qrcode { get; set; }

    /// <summary>
    /// Both date bounds are nullable, so either end of the range may be missing.
    /// </summary>
    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    /// <summary>
    /// Starts as an empty list, so a new instance can be enumerated or added to without a null
    /// check.
    /// </summary>
    public virtual ICollection<TblValveInformation> TblValveInformations { get; set; } = new List<TblValveInformation>();
}
