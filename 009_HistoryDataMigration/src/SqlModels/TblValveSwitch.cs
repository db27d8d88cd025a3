/*
 * Describes a switch unit tied to at most one valve through the nullable ValveId and Valve
 * reference. Its tag, quantity, make, enclosure and electrical attributes are stored as nullable
 * strings.
 */
using System;

namespace HistoryDataMigration.SqlModels;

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
    /// The two switches are fixed numbered property groups rather than a child collection. The
    /// AddSwitch fields below hold one additional switch type, model and quantity.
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

    public virtual TblValveInformation? Valve { get; set; }
}
