/*
 * Stores one configuration text for an identified device, with its hardware and software
 * revisions, tag, ProgId, an optional version number and optional FromDate and ThruDate.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public class TblPositionerConfiguration
{
    public long Id { get; set; }

    public string ManufacturerId { get; set; } = null!;

    public string DeviceTypeId { get; set; } = null!;

    public string DeviceId { get; set; } = null!;

    public string Configuration { get; set; } = null!;

    public int? Version { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public string HardwareRev { get; set; } = null!;

    public string SoftwareRev { get; set; } = null!;

    public string Tag { get; set; } = null!;

    /// <summary>
    /// Dtmid is a string here, unlike the int? Dtmid on TblDeviceType, so comparing the two
    /// requires a conversion.
    /// </summary>
    public string Dtmid { get; set; }

    public string ProgId { get; set; }
}
