/*
 * Holds a flat valve detail sheet keyed by Id. Every other member is a nullable string, covering
 * sizing, rating, connections, body, bonnet, packing, actuator, trim and positioner data. It has
 * no navigation properties and no FromDate or ThruDate pair, so in the shown models it stands
 * apart from TblValveInformation and its component records. Its only link to other data is through
 * text values such as SerialNumber or ValveTag.
 */
namespace HistoryDataMigration.SqlModels;

public partial class TblValveDetail
{
    public long Id { get; set; }

    public string? SerialNumber { get; set; }

    public string? ValveTag { get; set; }

    public string? SpecificationSheet { get; set; }

    public string? ModelNumber { get; set; }

    /// <summary>
    /// Size, Rating, EndConnection and FaceFinish each follow the same four-field pattern: a Units
    /// value and then separate Inlet, Body and Outlet values.
    /// </summary>
    public string? SizeUnits { get; set; }

    public string? SizeInlet { get; set; }

    public string? SizeBody { get; set; }

    public string? SizeOutlet { get; set; }

    public string? RatingUnits { get; set; }

    public string? RatingInlet { get; set; }

    public string? RatingBody { get; set; }

    public string? RatingOutlet { get; set; }

    public string? EndConnectionUnits { get; set; }

    public string? EndConnectionInlet { get; set; }

    public string? EndConnectionBody { get; set; }

    public string? EndConnectionOutlet { get; set; }

    public string? FaceFinishUnits { get; set; }

    public string? FaceFinishInlet { get; set; }

    public string? FaceFinishBody { get; set; }

    public string? FaceFinishOutlet { get; set; }

    public string? BodyType { get; set; }

    public string? BodyMaterial { get; set; }

    public string? BodyStuds { get; set; }

    public string? BodyNuts { get; set; }

    public string? SeatRingGasket { get; set; }

    public string? BodyGasket { get; set; }

    public string? BonnetType { get; set; }

    public string? BonnetMaterial { get; set; }

    public string? PackingType { get; set; }

    public string? LubeConnection { get; set; }

    public string? PackingBoxStuds { get; set; }

    public string? PackingBoxNuts { get; set; }

    public string? PackingFollower { get; set; }

    public string? PackingSpacer { get; set; }

    public string? PackingFlange { get; set; }

    /// <summary>
    /// Actuator and positioner values are repeated here as plain strings, and nothing here keeps
    /// them in step with TblValveActuation or TblValvePositioner.
    /// </summary>
    public string? ActuatorModel { get; set; }

    public string? ActuatorType { get; set; }

    public string? ActuatorSize { get; set; }

    public string? BenchRange { get; set; }

    /// <summary>
    /// SupplyPressure is a string here, while the test group classes store it as a nullable decimal
    /// with a separate PressureUnit.
    /// </summary>
    public string? SupplyPressure { get; set; }

    public string? AirAction { get; set; }

    public string? FailPosition { get; set; }

    public string? ShutoffPressure { get; set; }

    public string? Handwheel { get; set; }

    public string? Mounting { get; set; }

    public string? RatedCv { get; set; }

    public string? TrimCharacteristic { get; set; }

    public string? TrimSize { get; set; }

    public string? GuideMtl { get; set; }

    public string? CageMtl { get; set; }

    public string? StemShaftMtl { get; set; }

    public string? PlugType { get; set; }

    public string? PlugMtl { get; set; }

    public string? SeatRingType { get; set; }

    public string? SeatRingMtl { get; set; }

    public string? LeakageClass { get; set; }

    public string? FlowAction { get; set; }

    public string? PositionerModel { get; set; }

    public string? PositionerType { get; set; }

    public string? PositionerTag { get; set; }

    public string? InputSignal { get; set; }

    public string? PositionerAction { get; set; }

    public string? PositionerCharacteristic { get; set; }

    public string? OperatingRange { get; set; }

    public string? ElectConn { get; set; }

    public string? Airset { get; set; }

    public string? Gauge { get; set; }

    public string? ProtectionClass { get; set; }
}
