/*
 * Holds the body materials for a valve as nullable strings, covering construction, body, bellows,
 * closure, drain, fittings and the bonnet parts, with a Qrcode and a validity date pair. Valve
 * information rows that reference it appear in its collection.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public partial class TblValveBodySamaterial
{
    public long Id { get; set; }

    public string? Construction { get; set; }

    public string? Body { get; set; }

    public string? Bellows { get; set; }

    public string? Closure { get; set; }

    public string? Drain { get; set; }

    public string? Fittings { get; set; }

    /// <summary>
    /// The six Bonnet fields are separate strings, and nothing here links them to one another.
    /// </summary>
    public string? Bonnet { get; set; }

    public string? BonnetFlange { get; set; }

    public string? BonnetExtension { get; set; }

    public string? BonnetStud { get; set; }

    public string? BonnetNut { get; set; }

    public string? BonnetPlug { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    /// <summary>
    /// This collection starts empty on a new instance.
    /// </summary>
    public virtual ICollection<TblValveInformation> TblValveInformations { get; set; } = new List<TblValveInformation>();
}
