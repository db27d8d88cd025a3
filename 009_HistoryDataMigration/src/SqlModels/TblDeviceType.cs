/*
 * Central device type row: name, vendor, classification, type, id and id version, an optional
 * Fdtxml text and icon, the current data set format and an optional Dtmid, with navigations to
 * each related row.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public class TblDeviceType
{
    public int DeviceTypeId { get; set; }

    public string Name { get; set; } = null!;

    public string? Version { get; set; }

    public string? Date { get; set; }

    public string Vendor { get; set; } = null!;

    public string Classification { get; set; } = null!;

    public string Type { get; set; } = null!;

    public string Id { get; set; } = null!;

    public string Idversion { get; set; } = null!;

    public string? Fdtxml { get; set; }

    public string? DeviceIcon { get; set; }

    public string CurrentDataSetFormat { get; set; } = null!;

    /// <summary>
    /// Dtmid and the Dtm navigation are both nullable, so a device type can be stored with no
    /// TblDtminfo attached.
    /// </summary>
    public int? Dtmid { get; set; }

    /// <summary>
    /// The non-nullable navigations start as null through null!, so each stays null until it is
    /// loaded or assigned.
    /// </summary>
    public virtual TblDeviceClassification ClassificationNavigation { get; set; } = null!;

    public virtual TblDataSetFormat CurrentDataSetFormatNavigation { get; set; } = null!;

    public virtual TblDtminfo? Dtm { get; set; }

    public virtual TblDtmtype TypeNavigation { get; set; } = null!;

    public virtual TblDeviceVendor VendorNavigation { get; set; } = null!;
}
