/*
 * Stores one signature's Data string with serial number, type, user and CreateTime. It also holds
 * optional device ids, filename, tag and three nullable long references.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Table for saving the signatures
/// </summary>
public class TblSignatureDatum
{
    public long Id { get; set; }

    public string SerialNumber { get; set; } = null!;

    public string Type { get; set; } = null!;

    public string? ManufacturerId { get; set; }

    public string? DeviceTypeId { get; set; }

    public string? DeviceId { get; set; }

    public string? Filename { get; set; }

    public DateTime CreateTime { get; set; }

    public string Data { get; set; } = null!;

    /// <summary>
    /// Long, like TblSequencerTaskExecution.Id; PositionerConfigurationId is long, like
    /// TblPositionerConfiguration.Id.
    /// </summary>
    public long? SequencerTaskExecutionId { get; set; }

    public string UserName { get; set; } = null!;

    public long? ValveId { get; set; }

    public long? PositionerConfigurationId { get; set; }

    public string? Tag { get; set; }
}
