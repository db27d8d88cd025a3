/*
 * Names a vendor and collects its TblDtminfo rows, starting from an empty list.
 */
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public class TblDtmvendor
{
    public string Name { get; set; } = null!;

    public virtual ICollection<TblDtminfo> TblDtminfos { get; set; } = new List<TblDtminfo>();
}
