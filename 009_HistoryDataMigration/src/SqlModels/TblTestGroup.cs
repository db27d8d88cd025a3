/*
 * Groups tests under one test operation: a required description, FromDate and ThruDate, and five
 * collections of auto-tune, find-stop, ramp, signature and step groups, each starting as an empty
 * list.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public class TblTestGroup
{
    public long Id { get; set; }

    /// <summary>
    /// TestOperationId is long?, so a group can exist without an operation; its name matches the
    /// TestOperation navigation plus Id.
    /// </summary>
    public long? TestOperationId { get; set; }

    public string Description { get; set; } = null!;

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public virtual TblTestOperation TestOperation { get; set; }

    public virtual ICollection<TblTestAutoTune> TblTestAutoTunes { get; set; } = new List<TblTestAutoTune>();

    public virtual ICollection<TblTestFindStop> TblTestFindStops { get; set; } = new List<TblTestFindStop>();

    public virtual ICollection<TblTestRampGroup> TblTestRampGroups { get; set; } = new List<TblTestRampGroup>();

    public virtual ICollection<TblTestSignatureGroup> TblTestSignatureGroups { get; set; } = new List<TblTestSignatureGroup>();

    public virtual ICollection<TblTestStepGroup> TblTestStepGroups { get; set; } = new List<TblTestStepGroup>();
}
