/*
 * Stores measurement series as text: eight nullable name/unit strings, thirty-two nullable point
 * strings, and counts of points and measurements. Three nullable long ids have the same type as
 * the Id of TblTestStepIndividual, TblTestRampIndividual and TblTestSignatureIndividual, and
 * nothing here requires exactly one of them to be set.
 */
namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Table for storing string series format values of resulting measurement from the test execution
/// </summary>
public class TblTestFloatDatum
{
    public long Id { get; set; }

    public long? IndividualStepTestId { get; set; }

    public long? IndividualRampTestId { get; set; }

    public long? IndividualSignatureTestId { get; set; }

    /// <summary>
    /// Nullable int; nothing here keeps it unique per test id.
    /// </summary>
    public int? SequenceNumber { get; set; }

    /// <summary>
    /// Neither count is checked against the 32 Point or 8 Meas properties, and values above those
    /// sizes have no matching property.
    /// </summary>
    public int? NoPointsInRecord { get; set; }

    public int? NoMeasInPoint { get; set; }

    public string? Meas1NameUnit { get; set; }

    public string? Meas2NameUnit { get; set; }

    public string? Meas3NameUnit { get; set; }

    public string? Meas4NameUnit { get; set; }

    public string? Meas5NameUnit { get; set; }

    public string? Meas6NameUnit { get; set; }

    public string? Meas7NameUnit { get; set; }

    public string? Meas8NameUnit { get; set; }

    /// <summary>
    /// Each point is a nullable string, so numbers are kept as text and this class enforces no
    /// numeric format.
    /// </summary>
    public string? Point1 { get; set; }

    public string? Point2 { get; set; }

    public string? Point3 { get; set; }

    public string? Point4 { get; set; }

    public string? Point5 { get; set; }

    public string? Point6 { get; set; }

    public string? Point7 { get; set; }

    public string? Point8 { get; set; }

    public string? Point9 { get; set; }

    public string? Point10 { get; set; }

    public string? Point11 { get; set; }

    public string? Point12 { get; set; }

    public string? Point13 { get; set; }

    public string? Point14 { get; set; }

    public string? Point15 { get; set; }

    public string? Point16 { get; set; }

    public string? Point17 { get; set; }

    public string? Point18 { get; set; }

    public string? Point19 { get; set; }

    public string? Point20 { get; set; }

    public string? Point21 { get; set; }

    public string? Point22 { get; set; }

    public string? Point23 { get; set; }

    public string? Point24 { get; set; }

    public string? Point25 { get; set; }

    public string? Point26 { get; set; }

    public string? Point27 { get; set; }

    public string? Point28 { get; set; }

    public string? Point29 { get; set; }

    public string? Point30 { get; set; }

    public string? Point31 { get; set; }

    public string? Point32 { get; set; }
}
