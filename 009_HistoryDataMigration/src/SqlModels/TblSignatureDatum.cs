/*
 * Stores one signature data text for an identified device, with serial number, type, tag, an
 * optional file name, user and creation time, and optional ids of a task execution, valve and
 * positioner configuration.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public class TblSignatureDatum
{
    public long Id { get; set; }

    public string SerialNumber { get; set; } = null!;

    public string Type { get; set; } = null!;

    public string ManufacturerId { get; set; } = null!;

    public string DeviceTypeId { get; set; } = null!;

    public string DeviceId { get; set; } = null!;

    public string? Filename { get; set; }

    public DateTime CreateTime { get; set; }

    public string Data { get; set; } = null!;

    public long? SequencerTaskExecutionId { get; set; }

    public string UserName { get; set; }

    /// <summary>
    /// ValveId is long? and pairs with the optional Valve navigation by EF Core's
    /// navigation-plus-Id naming.
    /// </summary>
    public long? ValveId { get; set; }

    public long? PositionerConfigurationId { get; set; }

    public string Tag { get; set; } = null!;

    public virtual TblValveInformation Valve { get; set; }
}
