/*
 * Records one test operation with a name, record version, dates and nullable long ids.
 * DtmsoftwareId and PcSoftwareId match the long Id type of TblTestDtmsoftware and
 * TblTestPcsoftware.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Table for Operations Result
/// </summary>
public class TblTestOperation
{
    public long Id { get; set; }

    public string? OperationName { get; set; }

    public int? RecordVersion { get; set; }

    public long? UserId { get; set; }

    public long? DtmsoftwareId { get; set; }

    public long? PcSoftwareId { get; set; }

    public long? PositionerId { get; set; }

    public long? ValveInformationId { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }
}
