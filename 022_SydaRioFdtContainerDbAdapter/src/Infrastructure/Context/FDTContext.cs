using System.Data.Common;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using SydaRio.FdtContainer.DbAdapter.Database;
using Npgsql;

namespace SydaRio.FdtContainer.DbAdapter.Infrastructure.Context
{
    public class FDTContext: DbContext
    {
        static FDTContext()
        {
        }
        
        /// <summary>
        /// 以连接字符串连接数据库
        /// </summary>
        /// <param name="connectionString"></param> 
        public FDTContext(string connectionString)
            : base(new DbContextOptionsBuilder<FDTContext>().UseNpgsql(connectionString).Options)
        {
            // Entity Framework Core creates and migrates no schema here. The tables must already
            // exist in the database (sql/Fdt2Schema.sql).
        }

        /// <summary>
        /// Create entity field mappings with database
        /// </summary>
        /// <param name="modelBuilder"></param>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        { 
            // Without this, Entity Framework maps the tables to the "dbo" schema, which PostgreSQL
            // databases normally do not have.
            modelBuilder.HasDefaultSchema("public");

            // Every decimal property is stored with precision 18 and scale 3, for example
            // 123456789012345.678.
            foreach (var property in modelBuilder.Model.GetEntityTypes().SelectMany(t => t.GetProperties()).Where(p => p.ClrType == typeof(decimal)))
            {
                property.SetColumnType("numeric(18,3)");
            }
        }


        public DbSet<BinaryData> BinaryDatas { get; set; }

        public DbSet<DTM> DTMs { get; set; }

        public DbSet<SydaRio.FdtContainer.DbAdapter.Database.DTMInstanceData> DTMInstanceDatas { get; set; }

        public DbSet<Project> Projects { get; set; }

        public DbSet<Topology> Topologys { get; set; }

        public DbSet<XmlData> XmlDatas { get; set; }
        


    }
}
