/*
 * Holds one flat valve datasheet row with sizes, ratings, body, bonnet, packing, actuator, trim
 * and positioner data; every field but Id is a nullable string. Unlike the other valve tables
 * shown, it has no QR code and no FromDate or ThruDate, so it carries no validity range of its
 * own.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblValveDetail
{
    public long Id { get; set; }

    public string? SerialNumber { get; set; }

    public string? ValveTag { get; set; }

    public string? SpecificationSheet { get; set; }

    public string? ModelNumber { get; set; }

    /// <summary>
    /// Size, Rating, EndConnection and FaceFinish are four groups of four fields each: a Units
    /// field plus Inlet, Body and Outlet fields. All sixteen are plain text, so no unit conversion
    /// or format check happens in this class.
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
    /// Actuator fields through Mounting are text, including pressures and ranges such as
    /// BenchRange, SupplyPressure and ShutoffPressure, so numeric comparisons need parsing first.
    /// </summary>
    public string? ActuatorModel { get; set; }

    public string? ActuatorType { get; set; }

    public string? ActuatorSize { get; set; }

    public string? BenchRange { get; set; }

    public string? SupplyPressure { get; set; }

    public string? AirAction { get; set; }

    public string? FailPosition { get; set; }

    public string? ShutoffPressure { get; set; }

    public string? Handwheel { get; set; }

    public string? Mounting { get; set; }

    /// <summary>
    /// RatedCv is stored as text, not as a number.
    /// </summary>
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

    /// <summary>
    /// Positioner data sits flat on this row rather than in a separate record of the kind
    /// TblValvePositioner holds.
    /// </summary>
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
