/*
 * Names a device vendor and collects its device types, starting from an empty list.
 */
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public class TblDeviceVendor
{
    public string Name { get; set; } = null!;

    public virtual ICollection<TblDeviceType> TblDeviceTypes { get; set; } = new List<TblDeviceType>();
}
