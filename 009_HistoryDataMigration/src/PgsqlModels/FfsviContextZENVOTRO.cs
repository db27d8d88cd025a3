/*
 * Defines an Entity Framework Core context over a PostgreSQL database, reached through the
 * connection string in the VALVUEDB_CONNECTION environment variable, and exposes seven entity sets
 * whose types come from NetCoreAPI.Models. No model configuration is given here, so table names,
 * keys and columns all follow EF Core conventions.
 */
using Microsoft.EntityFrameworkCore;
using NetCoreAPI.Models;

namespace HistoryDataMigration.PgsqlModels;

public class FfsviContextZENVOTRO : DbContext
{
    public FfsviContextZENVOTRO()
    {
    }

    public FfsviContextZENVOTRO(DbContextOptions<FfsviContextZENVOTRO> options)
        : base(options)
    {
    }

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        => optionsBuilder.UseNpgsql(Environment.GetEnvironmentVariable("VALVUEDB_CONNECTION"));

    public DbSet<Tblconfiguration> Tblconfigurations { get; set; }

    public DbSet<Tbldeviceinfo> Tbldeviceinfos { get; set; }

    public DbSet<Tbloperation> Tbloperations { get; set; }

    public DbSet<Tblovddata> Tblovddatas { get; set; }

    public DbSet<Tblsignaturedata> Tblsignaturedatas { get; set; }

    public DbSet<Tblstation> Tblstations { get; set; }

    public DbSet<Tbltravelcalibration> Tbltravelcalibrations { get; set; }
}
