/*
 * Holds the packing materials for a valve as thirteen nullable strings, from packing and follower
 * to disk and wiper springs, with a Qrcode and a validity date pair. Valve information rows that
 * reference it appear in its collection.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public partial class TblValvePackingMaterial
{
    public long Id { get; set; }

    public string? Packing { get; set; }

    public string? Follower { get; set; }

    public string? Flange { get; set; }

    public string? FlangeStud { get; set; }

    public string? FlangeNut { get; set; }

    public string? Spacer { get; set; }

    /// <summary>
    /// Each part name is its own column, so adding a part means adding a property here.
    /// </summary>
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

    /// <summary>
    /// This collection starts empty, and one packing record can be shared by several valve
    /// information rows.
    /// </summary>
    public virtual ICollection<TblValveInformation> TblValveInformations { get; set; } = new List<TblValveInformation>();
}
