/*
 * Holds one commercial identity record for a valve: quote, RFQ and PO numbers with their
 * revisions, project, end user, item and tag, all as nullable text, plus a QR code and date range.
 * Version is a string here, unlike the int? Version on TblValveInformation.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

public class TblValveIdentity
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

    public string? Version { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public string? GloballyUniqueLineId { get; set; }
}
