/*
 * Lists one nullable string entry for each internal trim part of a valve, from stem, plug and seat
 * through seals, springs, gaskets and retainers. It ends with the same Qrcode, FromDate–ThruDate
 * and TblValveInformation collection pattern as the other valve tables in this namespace.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public class TblValveTrimMaterial
{
    public long Id { get; set; }

    /// <summary>
    /// Each part property is independent and nullable, so a record can fill only the parts that
    /// apply and leave the rest null.
    /// </summary>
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

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    /// <summary>
    /// Defaults to an empty list, so a newly built instance can be enumerated or added to at once.
    /// </summary>
    public virtual ICollection<TblValveInformation> TblValveInformations { get; set; } = new List<TblValveInformation>();
}
