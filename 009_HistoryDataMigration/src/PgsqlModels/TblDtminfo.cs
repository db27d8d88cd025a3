/*
 * Describes one DTM by an integer Dtmid and required Name, Version, Date, Vendor, ProgId and
 * Fdtxml strings; Date is text rather than a DateTime.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// DTM Information
/// </summary>
public class TblDtminfo
{
    public int Dtmid { get; set; }

    public string Name { get; set; } = null!;

    public string Version { get; set; } = null!;

    public string Date { get; set; } = null!;

    public string Vendor { get; set; } = null!;

    public string ProgId { get; set; } = null!;

    public string Fdtxml { get; set; } = null!;
}
