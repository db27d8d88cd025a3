/*
 * Maps a single-table EF Core context over a PostgreSQL version table, connecting through the
 * VALVUEDB_CONNECTION environment variable.
 */
using System;
using Microsoft.EntityFrameworkCore;

namespace HistoryDataMigration.PgsqlModels;

public class PgsqlFfsviContextVersion : DbContext
{
    public PgsqlFfsviContextVersion()
    {
    }

    public PgsqlFfsviContextVersion(DbContextOptions<PgsqlFfsviContextVersion> options)
        : base(options)
    {
    }

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        => optionsBuilder.UseNpgsql(Environment.GetEnvironmentVariable("VALVUEDB_CONNECTION"));

    public virtual DbSet<TblValVueVersion> TblValVueVersions { get; set; }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<TblValVueVersion>(entity =>
        {
            // The version string itself is the primary key, so each version value, up to 254
            // characters, can be stored only once.
            entity.HasKey(e => e.Version);

            entity.ToTable("tblValVueVersion");

            entity.Property(e => e.Version).HasMaxLength(254);
        });
    }
}
