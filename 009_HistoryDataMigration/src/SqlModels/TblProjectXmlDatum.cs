/*
 * Stores a project's Fdt XML text and a second ValVue XML text, with its project type and last
 * update time.
 */
using System;

namespace HistoryDataMigration.SqlModels;

public class TblProjectXmlDatum
{
    public int Id { get; set; }

    public DateTime UpdateTime { get; set; }

    public string ProjectName { get; set; } = null!;

    public string ProjectType { get; set; } = null!;

    public string FdtXmlData { get; set; } = null!;

    public string ValVueXmlData { get; set; }
}
