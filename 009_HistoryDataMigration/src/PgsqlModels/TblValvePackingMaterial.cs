/*
 * Holds one record of packing parts such as follower, flange hardware, spacers, rings and springs
 * as nullable text, with a QR code and an optional date range. TblValveInformation holds a
 * matching long? PackingMaterialsId.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

public class TblValvePackingMaterial
{
    public long Id { get; set; }

    public string? Packing { get; set; }

    public string? Follower { get; set; }

    public string? Flange { get; set; }

    public string? FlangeStud { get; set; }

    public string? FlangeNut { get; set; }

    public string? Spacer { get; set; }

    public string? Oring { get; set; }

    public string? RingWasher { get; set; }

    public string? RetainingRing { get; set; }

    public string? SpacerTube { get; set; }

    public string? SafetyPin { get; set; }

    public string? DiskSpring { get; set; }

    public string? WiperSpring { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }
}
