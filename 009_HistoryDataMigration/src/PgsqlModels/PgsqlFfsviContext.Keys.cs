using Microsoft.EntityFrameworkCore;

namespace HistoryDataMigration.PgsqlModels;

/// <summary>
/// The other half of PgsqlFfsviContext: the connection comes from the VALVUEDB_CONNECTION setting,
/// and the partial hook gives the keys that EF conventions cannot find.
/// </summary>
public partial class PgsqlFfsviContext
{
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        => optionsBuilder.UseNpgsql(Environment.GetEnvironmentVariable("VALVUEDB_CONNECTION"));

    partial void OnModelCreatingPartial(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<TblSequencerTaskOverride>().HasKey(e => e.TaskOverrideId);

        // Same key shape as the supported protocols: one row per format and device type.
        modelBuilder.Entity<TblSupportedDataSetFormat>().HasKey(e => new { e.FormatId, e.DeviceTypeId });

        modelBuilder.Entity<TblUserPrivilege>().HasKey(e => e.PrivilegeId);
    }
}
