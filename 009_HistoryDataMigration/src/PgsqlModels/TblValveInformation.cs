/*
 * Holds one valve version row that ties a SerialNumber to the other valve records through nullable
 * long ids, one per component table, with an int? Version and a FromDate-ThruDate range. A null id
 * means no component of that kind is linked. The class has no navigation properties, so resolving
 * each id takes a separate lookup.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

public class TblValveInformation
{
    public long Id { get; set; }

    public string? SerialNumber { get; set; }

    public long? ActuationId { get; set; }

    public long? BodySamaterialsId { get; set; }

    public long? BoltingMaterialsId { get; set; }

    public long? IdentityId { get; set; }

    public long? NotesId { get; set; }

    public long? PackingMaterialsId { get; set; }

    public long? PositionerId { get; set; }

    public long? ReducersId { get; set; }

    public long? Said { get; set; }

    public long? ServiceId { get; set; }

    public long? TransducerId { get; set; }

    public long? TransferLockupId { get; set; }

    public long? TrimMaterialsId { get; set; }

    public long? TubingAirsetId { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    public int? Version { get; set; }

    public long? ServiceHeaderId { get; set; }

    /// <summary>
    /// Service data is split over four ids named by paired numbers, on top of ServiceId and
    /// ServiceHeaderId.
    /// </summary>
    public long? ServiceData12Id { get; set; }

    public long? ServiceData34Id { get; set; }

    public long? ServiceData56Id { get; set; }

    public long? ServiceData78Id { get; set; }
}
