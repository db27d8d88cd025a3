/*
 * Holds one position switch row with its own nullable ValveId, two numbered switch slots and a set
 * of extra switch fields, plus a QR code and an optional date range. Qty and AddSwitchQty are
 * strings, not numbers.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

public class TblValveSwitch
{
    public long Id { get; set; }

    public long? ValveId { get; set; }

    public string? Tag { get; set; }

    public string? Qty { get; set; }

    public string? Manufacturer { get; set; }

    public string? Model { get; set; }

    public string? ModelNumber { get; set; }

    /// <summary>
    /// Only two numbered switch slots exist, each with Type, Indicate and SensorModel; any further
    /// switch goes only into the three AddSwitch fields.
    /// </summary>
    public string? Switch1Type { get; set; }

    public string? Switch1Indicate { get; set; }

    public string? Switch1SensorModel { get; set; }

    public string? Switch2Type { get; set; }

    public string? Switch2Indicate { get; set; }

    public string? Switch2SensorModel { get; set; }

    public string? ElectricConnection { get; set; }

    public string? Sunshade { get; set; }

    public string? Electrical { get; set; }

    public string? Enclosure { get; set; }

    public string? AddSwitchType { get; set; }

    public string? AddSwitchModel { get; set; }

    public string? AddSwitchQty { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }
}
