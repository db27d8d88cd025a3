/*
 * Holds one record of bolting parts such as studs, nuts, gaskets, screws and washers as nullable
 * text, with a QR code and an optional date range. TblValveInformation has a matching long?
 * BoltingMaterialsId.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

public class TblValveBoltingMaterial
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
}
