/*
 * Describes one Dtm entry with name, version, date text, vendor, ProgId and Fdtxml, all required
 * strings, plus its vendor row and the device types that refer to it.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public class TblDtminfo
{
    public int Dtmid { get; set; }

    public string Name { get; set; } = null!;

    public string Version { get; set; } = null!;

    public string Date { get; set; } = null!;

    public string Vendor { get; set; } = null!;

    public string ProgId { get; set; } = null!;

    public string Fdtxml { get; set; } = null!;

    public virtual TblDtmvendor VendorNavigation { get; set; } = null!;

    public virtual ICollection<TblDeviceType> TblDeviceTypes { get; set; } = new List<TblDeviceType>();
}
