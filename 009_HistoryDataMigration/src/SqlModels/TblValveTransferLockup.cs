/*
 * Groups up to three models, three valve entries and one airset entry in fixed numbered
 * properties, all nullable strings. Each record carries a Qrcode, an optional date range and the
 * TblValveInformation rows that reference it.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public class TblValveTransferLockup
{
    public long Id { get; set; }

    public string? Model1 { get; set; }

    public string? Model2 { get; set; }

    public string? Model3 { get; set; }

    public string? Qrcode { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    /// <summary>
    /// Only Valve1 and the airset have a set pressure. The Valve2 and Valve3 groups hold just a
    /// tag, body material and quantity.
    /// </summary>
    public string? Valve1Tag { get; set; }

    public string? Valve1BodyMaterial { get; set; }

    public string? Valve1Quantity { get; set; }

    public string? Valve1SetPressure { get; set; }

    public string? Valve2Tag { get; set; }

    public string? Valve2BodyMaterial { get; set; }

    public string? Valve2Quantity { get; set; }

    public string? Valve3Tag { get; set; }

    public string? Valve3BodyMaterial { get; set; }

    public string? Valve3Quantity { get; set; }

    public string? AirsetTag { get; set; }

    public string? AirsetModel { get; set; }

    public string? AirsetQuantity { get; set; }

    public string? AirsetSetPressure { get; set; }

    public virtual ICollection<TblValveInformation> TblValveInformations { get; set; } = new List<TblValveInformation>();
}
