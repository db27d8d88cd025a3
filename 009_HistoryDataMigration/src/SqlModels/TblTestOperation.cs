/*
 * Top-level test record: an operation name and record version, optional ids for the user, Dtm
 * software, PC software, positioner and valve information, a FromDate to ThruDate span, and its
 * test groups.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public class TblTestOperation
{
    public long Id { get; set; }

    public string OperationName { get; set; } = null!;

    public int? RecordVersion { get; set; }

    public long? UserId { get; set; }

    public long? DtmsoftwareId { get; set; }

    public long? PcSoftwareId { get; set; }

    /// <summary>
    /// PositionerId is the only one of these five ids without a navigation property in this class.
    /// </summary>
    public long? PositionerId { get; set; }

    public long? ValveInformationId { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public virtual TblTestDtmsoftware Dtmsoftware { get; set; }

    public virtual TblTestPcsoftware PcSoftware { get; set; }

    public virtual TblTestUser User { get; set; }

    public virtual TblValveInformation ValveInformation { get; set; }

    public virtual ICollection<TblTestGroup> TblTestGroups { get; set; } = new List<TblTestGroup>();
}
