/*
 * Identifies a classification by a string id and collects its device types, starting from an empty
 * list.
 */
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public class TblDeviceClassification
{
    public string ClassificationId { get; set; } = null!;

    public virtual ICollection<TblDeviceType> TblDeviceTypes { get; set; } = new List<TblDeviceType>();
}
