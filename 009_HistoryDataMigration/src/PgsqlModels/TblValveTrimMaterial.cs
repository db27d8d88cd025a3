/*
 * Holds one trim row: a long Id, one nullable text property per trim component, a QR code, and an
 * optional FromDate and ThruDate. Each property is set on its own, and any of them may be null.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.PgsqlModels;

public class TblValveTrimMaterial
{
    /// <summary>
    /// Id is the only non-nullable property, so a new instance starts with Id equal to zero.
    /// </summary>
    public long Id { get; set; }

    public string? Stem { get; set; }

    public string? Plug { get; set; }

    public string? Seat { get; set; }

    public string? RetainerCage { get; set; }

    public string? Stack { get; set; }

    public string? Pin { get; set; }

    public string? SeatRingGasket { get; set; }

    public string? FlatConicalSpring { get; set; }

    public string? GuideBushing { get; set; }

    public string? SealRetainer { get; set; }

    public string? MetalSeal { get; set; }

    public string? BalanceSeal { get; set; }

    public string? SeatSupportRing { get; set; }

    public string? MetalSeatGasket { get; set; }

    public string? BackupRing { get; set; }

    public string? RadialSeal { get; set; }

    public string? WaveSpring { get; set; }

    public string? RetainerScrew { get; set; }

    public string? RetainerWasher { get; set; }

    public string? PinShaft { get; set; }

    public string? NoiseTrim { get; set; }

    public string? StemSeal { get; set; }

    public string? BearingRetainer { get; set; }

    public string? SeatSeal { get; set; }

    public string? Qrcode { get; set; }
    
    /// <summary>
    /// Both dates are nullable DateTime values, so a row may carry neither, one or both of them.
    /// </summary>
    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }
}
