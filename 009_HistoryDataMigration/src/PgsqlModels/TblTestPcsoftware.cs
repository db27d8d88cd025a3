/*
 * Describes a PC software installation. Computer name, operating system, software name, version,
 * type, diagnostic level, serial number, installation id and key are required strings, while the
 * company and contact fields are optional.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Software running in PC
/// </summary>
public class TblTestPcsoftware
{
    public long Id { get; set; }

    public string ComputerName { get; set; } = null!;

    public string OperatingSystem { get; set; } = null!;

    public string SoftwareName { get; set; } = null!;

    public string Version { get; set; } = null!;

    public string Type { get; set; } = null!;

    public string DiagnosticLevel { get; set; } = null!;

    public string SerialNumber { get; set; } = null!;

    public string InstallationId { get; set; } = null!;

    public string SoftwareKey { get; set; } = null!;

    /// <summary>
    /// Every property from Company through Country is a nullable string, so contact details may be
    /// absent.
    /// </summary>
    public string? Company { get; set; }

    public string? Telephone { get; set; }

    public string? EmailAddress { get; set; }

    public string? StreetAddress { get; set; }

    public string? Town { get; set; }

    public string? ZipCode { get; set; }

    public string? State { get; set; }

    public string? Country { get; set; }
}
