/*
 * Records one auto-tune test inside a test group: aggressiveness, supply pressure and unit code,
 * several integer settings, dead zone and boost, FromDate and ThruDate, result and fail reason.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public class TblTestAutoTune
{
    public long Id { get; set; }

    public long? TestGroupId { get; set; }

    public int? Aggressiveness { get; set; }

    /// <summary>
    /// SupplyPressure and DeadZone are decimals, so they keep exact fractional values while the
    /// other settings hold whole ints only.
    /// </summary>
    public decimal? SupplyPressure { get; set; }

    public int? PressureUnit { get; set; }

    public int? P { get; set; }

    public int? I { get; set; }

    public int? D { get; set; }

    public int? Padj { get; set; }

    public int? PosComp { get; set; }

    public int? Beta { get; set; }

    public decimal? DeadZone { get; set; }

    public int? Boost { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public string Result { get; set; }

    public string FailReason { get; set; }

    public virtual TblTestGroup TestGroup { get; set; }
}
