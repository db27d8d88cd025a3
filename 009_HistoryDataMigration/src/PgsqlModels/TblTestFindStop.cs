using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Table for FindStops test result for individual test groups. Units are stored as a string of their value.
/// </summary>
public class TblTestFindStop
{
    public long Id { get; set; }

    public long? TestGroupId { get; set; }

    /// <summary>
    /// CalibrationType is the only required column besides the keys.
    /// </summary>
    public string CalibrationType { get; set; } = null!;

    /// <summary>
    /// Stop positions are integers, while the adjustment is a decimal.
    /// </summary>
    public decimal? OpenStopAdjustment { get; set; }

    public int? StopLowPosition { get; set; }

    public int? StopHighPosition { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public string? Result { get; set; }

    public string? FailReason { get; set; }
}
