/*
 * Holds one record of body and bonnet part materials as nullable strings, tagged by a QR code and
 * bounded by an optional FromDate-ThruDate range. TblValveInformation carries a BodySamaterialsId
 * of the same long type.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

public class TblValveBodySamaterial
{
    public long Id { get; set; }

    public string? Construction { get; set; }

    public string? Body { get; set; }

    public string? Bellows { get; set; }

    public string? Closure { get; set; }

    public string? Drain { get; set; }

    public string? Fittings { get; set; }

    public string? Bonnet { get; set; }

    public string? BonnetFlange { get; set; }

    public string? BonnetExtension { get; set; }

    public string? BonnetStud { get; set; }

    public string? BonnetNut { get; set; }

    public string? BonnetPlug { get; set; }

    public string? Qrcode { get; set; }

    /// <summary>
    /// Both date bounds are nullable, so a row may have an open start or end.
    /// </summary>
    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }
}
