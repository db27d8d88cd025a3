/*
 * Names a data set format by id and description; TblDeviceTypes starts as an empty list, so it is
 * never null on a new instance.
 */
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public class TblDataSetFormat
{
    public string FormatId { get; set; } = null!;

    public string Description { get; set; } = null!;

    public virtual ICollection<TblDeviceType> TblDeviceTypes { get; set; } = new List<TblDeviceType>();
}
