/*
 * Configures the EF Core model for a PostgreSQL context. Five entity types are mapped to named
 * tables with composite primary keys. Their string key columns are limited to 100 characters, and
 * columns are named explicitly where the database spelling differs from the property. The other
 * sets get no mapping here and follow EF Core conventions. After its own mappings, model building
 * passes the builder to OnModelCreatingPartial so more configuration can be layered on top.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace HistoryDataMigration.PgsqlModels;

public partial class PgsqlFfsviContext : DbContext
{
    /// <summary>
    /// EF Core calls this when it first builds the model for this context type and then caches the
    /// result, so changes here affect every instance.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<TblDtmcatalog>(entity =>
        {
            // A catalog ID is unique only within a device type: the same CatalogID can recur under
            // different DeviceTypeID values. The key's column order follows the anonymous type.
            entity.HasKey(e => new { e.CatalogId, e.DeviceTypeId });

            entity.ToTable("tblDTMCatalog");

            entity.Property(e => e.CatalogId)
                .HasMaxLength(100)
                .HasColumnName("CatalogID");
            entity.Property(e => e.DeviceTypeId).HasColumnName("DeviceTypeID");
        });

        modelBuilder.Entity<TblLanguage>(entity =>
        {
            entity.HasKey(e => new { e.Lcid, e.DeviceTypeId });

            entity.ToTable("tblLanguages");

            entity.Property(e => e.DeviceTypeId).HasColumnName("DeviceTypeID");
            entity.Property(e => e.Lcid)
                .HasMaxLength(100)
                .HasColumnName("LCID");
        });

        modelBuilder.Entity<TblRequiredProtocol>(entity =>
        {
            entity.HasKey(e => new { e.ProtocolId, e.DeviceTypeId });

            entity.ToTable("tblRequiredProtocols");

            entity.Property(e => e.DeviceTypeId).HasColumnName("DeviceTypeID");
            entity.Property(e => e.ProtocolId)
                .HasMaxLength(100)
                .HasColumnName("ProtocolID");
        });

        modelBuilder.Entity<TblSupportedProtocol>(entity =>
        {
            entity.HasKey(e => new { e.ProtocolId, e.DeviceTypeId });

            entity.ToTable("tblSupportedProtocols");

            entity.Property(e => e.DeviceTypeId).HasColumnName("DeviceTypeID");
            entity.Property(e => e.ProtocolId)
                .HasMaxLength(100)
                .HasColumnName("ProtocolID");
        });

        modelBuilder.Entity<TblUserPrivilegeAssignment>(entity =>
        {
            // Rows are identified by source and privilege together, so one source can hold many
            // privileges but each pair only once.
            entity.HasKey(e => new { e.SourceId, e.PrivilegeId });

            entity.ToTable("tblUserPrivilegeAssignment");

            entity.Property(e => e.PrivilegeId).HasColumnName("PrivilegeID");
            entity.Property(e => e.Source).HasMaxLength(100);
            entity.Property(e => e.SourceId).HasColumnName("SourceID");
        });

        // This runs last, so anything it configures overrides the mappings above. If the partial
        // method has no implementation, the call compiles away.
        OnModelCreatingPartial(modelBuilder);
    }

    partial void OnModelCreatingPartial(ModelBuilder modelBuilder);

    public virtual DbSet<TblDtmcatalog> TblDtmcatalogs { get; set; }

    public virtual DbSet<TblLanguage> TblLanguages { get; set; }

    public virtual DbSet<TblRequiredProtocol> TblRequiredProtocols { get; set; }

    public virtual DbSet<TblSequencer> TblSequencers { get; set; }

    public virtual DbSet<TblSequencerExecution> TblSequencerExecutions { get; set; }

    public virtual DbSet<TblSequencerTaskExecution> TblSequencerTaskExecutions { get; set; }

    public virtual DbSet<TblSequencerTaskOverride> TblSequencerTaskOverrides { get; set; }

    public virtual DbSet<TblSupportedDataSetFormat> TblSupportedDataSetFormats { get; set; }

    public virtual DbSet<TblSupportedProtocol> TblSupportedProtocols { get; set; }

    public virtual DbSet<TblUserPrivilege> TblUserPrivileges { get; set; }

    public virtual DbSet<TblUserPrivilegeAssignment> TblUserPrivilegeAssignments { get; set; }
}
