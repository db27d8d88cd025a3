/*
 * Describes a software installation keyed by a long Id: version, type, diagnostic level, serial
 * number, installation id and key, all required strings.
 */
using System;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// Software running in PC
/// </summary>
public class TblTestDtmsoftware
{
    public long Id { get; set; }

    public string Version { get; set; } = null!;

    public string Type { get; set; } = null!;

    public string DiagnosticLevel { get; set; } = null!;

    public string SerialNumber { get; set; } = null!;

    public string InstallationId { get; set; } = null!;

    public string SoftwareKey { get; set; } = null!;
}
