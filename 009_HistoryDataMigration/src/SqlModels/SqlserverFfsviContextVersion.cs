/*
 * Exposes one table of version rows through EF Core, keyed by the string Version column; the
 * provider and connection settings come only from options passed to the second constructor, since
 * OnConfiguring sets nothing.
 */
using System;
using Microsoft.EntityFrameworkCore;

#nullable disable

namespace HistoryDataMigration.SqlModels;

public class SqlserverFfsviContextVersion : DbContext
{
    public SqlserverFfsviContextVersion()
    {
    }

    public SqlserverFfsviContextVersion(DbContextOptions<SqlserverFfsviContextVersion> options)
        : base(options)
    {
    }

    public virtual DbSet<TblValVueVersion> TblValVueVersions { get; set; }


    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    { }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {

        modelBuilder.Entity<TblValVueVersion>(entity =>
        {
            entity.HasKey(e => e.Version);
            
            // Without ToTable, EF Core would name the table after the DbSet, TblValVueVersions;
            // this maps it to the singular tblValVueVersion instead.
            entity.ToTable("tblValVueVersion");

            // A 100-character limit makes the key nvarchar(100) on SQL Server; an unlimited
            // nvarchar(max) column could not serve as a primary key.
            entity.Property(e => e.Version).HasMaxLength(100);
        });
    }
}
