/*
 * Stores one named device configuration as text, with an optional DeviceType.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Device Configuration Summary
/// </summary>
public class TblDeviceConfiguration
{
    public long Id { get; set; }

    public string Name { get; set; } = null!;

    public string? DeviceType { get; set; }

    /// <summary>
    /// Non-nullable, so an unassigned value stays DateTime.MinValue.
    /// </summary>
    public DateTime CreateTime { get; set; }

    public string? Configuration { get; set; }
}
