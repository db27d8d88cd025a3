/*
 * Holds the commercial and project identity of a valve, such as quote, RFQ and PO numbers with
 * revisions, customer, end user, item, tag and version, with a Qrcode and a validity date pair.
 * Valve information rows referencing it appear in its collection.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public partial class TblValveIdentity
{
    public long Id { get; set; }

    public string? QuoteNumber { get; set; }

    public string? Customer { get; set; }

    public string? Rfqnumber { get; set; }

    public string? Rfqrevision { get; set; }

    public string? Ponumber { get; set; }

    public string? Porevision { get; set; }

    public string? Project { get; set; }

    public string? EndUser { get; set; }

    public string? EndUserLocation { get; set; }

    public string? Item { get; set; }

    public string? Tag { get; set; }

    /// <summary>
    /// Version is a string here, while TblValveInformation.Version is a nullable int, so comparing
    /// them needs a conversion.
    /// </summary>
    public string? Version { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    /// <summary>
    /// GloballyUniqueLineId is a nullable string, and nothing here enforces that it is unique.
    /// </summary>
    public string? GloballyUniqueLineId { get; set; }

    public virtual ICollection<TblValveInformation> TblValveInformations { get; set; } = new List<TblValveInformation>();
}
