/*
 * Names a type value and collects the device types of that type, starting from an empty list.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public class TblDtmtype
{
    public string Type { get; set; } = null!;

    public virtual ICollection<TblDeviceType> TblDeviceTypes { get; set; } = new List<TblDeviceType>();
}
