/*
 * Records a reassignment keyed by an int AssignmentId, with required string DeviceTypeId and
 * ManufacturerId and an optional name and XML.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Device Device Type Reassignment
/// </summary>
public class TblDeviceTypeReassignment
{
    public int AssignmentId { get; set; }

    public string DeviceTypeId { get; set; } = null!;

    public string ManufacturerId { get; set; } = null!;

    public string? DeviceTypeName { get; set; }

    public string? DeviceTypeXml { get; set; }
}
