/*
 * Keys a descriptor string by an Id Guid, together with a DataIndex Guid and a string Key.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public class TblFdt2DtminstanceDataTable
{
    public Guid Id { get; set; }

    public string Descriptor { get; set; } = null!;

    public Guid DataIndex { get; set; }

    public string Key { get; set; } = null!;
}
