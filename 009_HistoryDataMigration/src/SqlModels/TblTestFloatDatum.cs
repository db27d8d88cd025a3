/*
 * Holds one record of measurement data for an individual step, ramp or signature test, with every
 * measurement label and point kept as text.
 */
namespace HistoryDataMigration.SqlModels;

public class TblTestFloatDatum
{
    public long Id { get; set; }

    /// <summary>
    /// Three nullable parent ids let one table serve all three test kinds, and nothing in this
    /// class requires exactly one of them to be set.
    /// </summary>
    public long? IndividualStepTestId { get; set; }

    public long? IndividualRampTestId { get; set; }

    public long? IndividualSignatureTestId { get; set; }

    public int? SequenceNumber { get; set; }

    /// <summary>
    /// Storage is fixed at eight MeasNameUnit strings and thirty-two Point strings per row, so more
    /// than 32 points or 8 measurement names cannot fit in one row.
    /// </summary>
    public int? NoPointsInRecord { get; set; }

    public int? NoMeasInPoint { get; set; }

    /// <summary>
    /// Each MeasNameUnit column is a plain nullable string, with no length or format limit in this
    /// class.
    /// </summary>
    public string Meas1NameUnit { get; set; }

    public string Meas2NameUnit { get; set; }

    public string Meas3NameUnit { get; set; }

    public string Meas4NameUnit { get; set; }

    public string Meas5NameUnit { get; set; }

    public string Meas6NameUnit { get; set; }

    public string Meas7NameUnit { get; set; }

    public string Meas8NameUnit { get; set; }

    /// <summary>
    /// Each point is one string, so any numeric values in it must be parsed from text when read.
    /// </summary>
    public string Point1 { get; set; }

    public string Point2 { get; set; }

    public string Point3 { get; set; }

    public string Point4 { get; set; }

    public string Point5 { get; set; }

    public string Point6 { get; set; }

    public string Point7 { get; set; }

    public string Point8 { get; set; }

    public string Point9 { get; set; }

    public string Point10 { get; set; }

    public string Point11 { get; set; }

    public string Point12 { get; set; }

    public string Point13 { get; set; }

    public string Point14 { get; set; }

    public string Point15 { get; set; }

    public string Point16 { get; set; }

    public string Point17 { get; set; }

    public string Point18 { get; set; }

    public string Point19 { get; set; }

    public string Point20 { get; set; }

    public string Point21 { get; set; }

    public string Point22 { get; set; }

    public string Point23 { get; set; }

    public string Point24 { get; set; }

    public string Point25 { get; set; }

    public string Point26 { get; set; }

    public string Point27 { get; set; }

    public string Point28 { get; set; }

    public string Point29 { get; set; }

    public string Point30 { get; set; }

    public string Point31 { get; set; }

    public string Point32 { get; set; }

    /// <summary>
    /// These navigations match the three nullable ids by EF Core's navigation-name-plus-Id
    /// convention, for example IndividualRampTest with IndividualRampTestId.
    /// </summary>
    public virtual TblTestRampIndividual IndividualRampTest { get; set; }

    public virtual TblTestSignatureIndividual IndividualSignatureTest { get; set; }

    public virtual TblTestStepIndividual IndividualStepTest { get; set; }
}
