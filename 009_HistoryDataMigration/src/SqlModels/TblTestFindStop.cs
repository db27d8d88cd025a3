/*
 * Records one find-stop test in a test group: calibration type, open stop adjustment, low and high
 * stop positions, FromDate and ThruDate, result and fail reason.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public class TblTestFindStop
{
    public long Id { get; set; }

    /// <summary>
    /// TestGroupId is nullable, so a row can exist with no parent group.
    /// </summary>
    public long? TestGroupId { get; set; }

    public string CalibrationType { get; set; }

    public decimal? OpenStopAdjustment { get; set; }

    public int? StopLowPosition { get; set; }

    public int? StopHighPosition { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public string Result { get; set; }

    public string FailReason { get; set; }

    public virtual TblTestGroup TestGroup { get; set; }
}
