/*
 * Stores one configuration text for a named device of a given type, together with its creation
 * time.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public class TblDeviceConfiguration
{
    public long Id { get; set; }

    public string Name { get; set; } = null!;

    public string DeviceType { get; set; } = null!;

    public DateTime CreateTime { get; set; }

    public string Configuration { get; set; } = null!;
}
