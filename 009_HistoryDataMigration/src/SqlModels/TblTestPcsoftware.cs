/*
 * Identifies the PC software installation used by test operations: computer, operating system,
 * software name, version, type, diagnostic level, serial number, installation id and software key,
 * plus company contact and address details.
 */
using System;
using System.Collections.Generic;

namespace HistoryDataMigration.SqlModels;

public class TblTestPcsoftware
{
    public long Id { get; set; }

    public string ComputerName { get; set; } = null!;

    public string OperatingSystem { get; set; } = null!;

    public string SoftwareName { get; set; } = null!;

    public string Version { get; set; } = null!;

    public string Type { get; set; } = null!;

    public string DiagnosticLevel { get; set; } = null!;

    public string SerialNumber { get; set; }

    public string InstallationId { get; set; }

    public string SoftwareKey { get; set; }

    /// <summary>
    /// Company, Town and Country are required but initialized to null through null!, so a new
    /// instance holds null there until they are set; phone, email, street, zip and state may stay
    /// null.
    /// </summary>
    public string Company { get; set; } = null!;

    public string Telephone { get; set; }

    public string EmailAddress { get; set; }

    public string StreetAddress { get; set; }

    public string Town { get; set; } = null!;

    public string ZipCode { get; set; }

    public string State { get; set; }

    public string Country { get; set; } = null!;

    public virtual ICollection<TblTestOperation> TblTestOperations { get; set; } = new List<TblTestOperation>();
}
