/*
 * Holds a test group under a nullable long TestOperationId, the type of TblTestOperation.Id, plus
 * a description and dates.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Table for TestGroup Result
/// </summary>
public class TblTestGroup
{
    public long Id { get; set; }

    public long? TestOperationId { get; set; }

    public string? Description { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }
}
