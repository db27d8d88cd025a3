/*
 * Holds one autotune result under a nullable TestGroupId. Every property except Id is nullable, so
 * any tuning value, pressure, date or outcome may be absent.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Table for Autotune Test Result
/// </summary>
public class TblTestAutoTune
{
    public long Id { get; set; }

    public long? TestGroupId { get; set; }

    public int? Aggressiveness { get; set; }

    /// <summary>
    /// SupplyPressure is a decimal and its unit is the separate int PressureUnit, so the number
    /// alone carries no unit.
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

    public string? Result { get; set; }

    public string? FailReason { get; set; }
}
