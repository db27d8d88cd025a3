/*
 * Holds one record of body and trim specs by model number, covering line, size, rating, ends,
 * bonnet, trim, plug, seat, leakage and flow action as nullable text, with a QR code and an
 * optional date range. TblValveInformation refers to it through its long? field Said.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

public class TblValveSa
{
    public long Id { get; set; }

    public string? ModelNumber { get; set; }

    public string? Type { get; set; }

    public string? Line { get; set; }

    public string? Size { get; set; }

    public string? Rating { get; set; }

    public string? Ends { get; set; }

    public string? FaceFinish { get; set; }

    public string? BonnetType { get; set; }

    public string? TrimType { get; set; }

    public string? RatedCv { get; set; }

    public string? TrimCharacteristic { get; set; }

    public string? PlugType { get; set; }

    public string? SeatType { get; set; }

    public string? Leakage { get; set; }

    public string? FlowAction { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }
}
