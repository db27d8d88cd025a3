/*
 * Acts as the hub for one valve. It carries a SerialNumber, a validity date pair and an int
 * Version. For each component it holds a nullable foreign-key id next to a navigation property of
 * the matching type: actuation, body and bolting materials, identity, notes, packing, positioner,
 * reducers, Sa, service, transducer, transfer lockup, trim, tubing airset, and the service header
 * and data parts. Boosters, solenoids, switches, signature data and test operations instead point
 * back to it, so they appear here as collections that start empty.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public partial class TblValveInformation
{
    public long Id { get; set; }

    public string? SerialNumber { get; set; }

    /// <summary>
    /// Every component id is a nullable long, so a valve may lack any of these parts. Many valves
    /// can share one component row, which is why each component class keeps a TblValveInformations
    /// collection.
    /// </summary>
    public long? ActuationId { get; set; }

    public long? BodySamaterialsId { get; set; }

    public long? BoltingMaterialsId { get; set; }

    public long? IdentityId { get; set; }

    public long? NotesId { get; set; }

    public long? PackingMaterialsId { get; set; }

    public long? PositionerId { get; set; }

    public long? ReducersId { get; set; }

    /// <summary>
    /// Said goes with the Sa navigation below, so neither name follows the pattern of the other id
    /// and navigation pairs.
    /// </summary>
    public long? Said { get; set; }

    public long? ServiceId { get; set; }

    public long? TransducerId { get; set; }

    public long? TransferLockupId { get; set; }

    public long? TrimMaterialsId { get; set; }

    public long? TubingAirsetId { get; set; }

    public DateTime? FromDate { get; set; }

    public DateTime? ThruDate { get; set; }

    /// <summary>
    /// Version is a nullable int here, unlike the string Version on TblValveIdentity.
    /// </summary>
    public int? Version { get; set; }

    public long? ServiceHeaderId { get; set; }

    /// <summary>
    /// The four ServiceData ids are numbered in pairs, 12, 34, 56 and 78, each with its own
    /// navigation of the matching type.
    /// </summary>
    public long? ServiceData12Id { get; set; }

    public long? ServiceData34Id { get; set; }

    public long? ServiceData56Id { get; set; }

    public long? ServiceData78Id { get; set; }

    public virtual TblValveActuation? Actuation { get; set; }

    public virtual TblValveBodySamaterial? BodySamaterials { get; set; }

    public virtual TblValveBoltingMaterial? BoltingMaterials { get; set; }

    public virtual TblValveIdentity? Identity { get; set; }

    public virtual TblValveNote? Notes { get; set; }

    public virtual TblValvePackingMaterial? PackingMaterials { get; set; }

    public virtual TblValvePositioner? Positioner { get; set; }

    public virtual TblValveReducer? Reducers { get; set; }

    public virtual TblValveSa? Sa { get; set; }

    public virtual TblValveService? Service { get; set; }

    public virtual TblValveServiceData12? ServiceData12 { get; set; }

    public virtual TblValveServiceData34? ServiceData34 { get; set; }

    public virtual TblValveServiceData56? ServiceData56 { get; set; }

    public virtual TblValveServiceData78? ServiceData78 { get; set; }

    public virtual TblValveServiceHeader? ServiceHeader { get; set; }

    /// <summary>
    /// These five collections hold rows that point to this valve. A new instance starts with all of
    /// them empty.
    /// </summary>
    public virtual ICollection<TblSignatureDatum> TblSignatureData { get; set; } = new List<TblSignatureDatum>();

    public virtual ICollection<TblTestOperation> TblTestOperations { get; set; } = new List<TblTestOperation>();

    public virtual ICollection<TblValveBooster> TblValveBoosters { get; set; } = new List<TblValveBooster>();

    public virtual ICollection<TblValveSolenoid> TblValveSolenoids { get; set; } = new List<TblValveSolenoid>();

    public virtual ICollection<TblValveSwitch> TblValveSwitches { get; set; } = new List<TblValveSwitch>();

    public virtual TblValveTransducer? Transducer { get; set; }

    public virtual TblValveTransferLockup? TransferLockup { get; set; }

    public virtual TblValveTrimMaterial? TrimMaterials { get; set; }

    public virtual TblValveTubingAirset? TubingAirset { get; set; }
}
