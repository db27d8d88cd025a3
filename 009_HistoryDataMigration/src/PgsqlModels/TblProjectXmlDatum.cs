/*
 * Stores a project by name and type with two required XML strings. Its UpdateTime stays
 * DateTime.MinValue if never set.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Tbl for project management
/// </summary>
public class TblProjectXmlDatum
{
    public int Id { get; set; }

    public DateTime UpdateTime { get; set; }

    public string ProjectName { get; set; } = null!;

    public string ProjectType { get; set; } = null!;

    public string FdtXmlData { get; set; } = null!;

    public string ValVueXmlData { get; set; } = null!;
}
