/*
 * These tests cover the EF Core contexts for the PostgreSQL databases. Building the models needs
 * no connection. The version test creates a throwaway database, writes a version row and reads it
 * back through a new context.
 */
using System;
using System.Linq;
using HistoryDataMigration.PgsqlModels;
using Microsoft.EntityFrameworkCore;
using NetCoreAPI.Models;
using Npgsql;
using Xunit;

namespace HistoryDataMigration.Tests
{
    public class PgsqlContextTests
    {
        [Fact]
        public void ContextsBuildTheirModels()
        {
            using var history = new PgsqlFfsviContext();
            using var zenvotro = new FfsviContextZENVOTRO();

            // Every entity has a key, and the key of TblSupportedDataSetFormat is composite, with
            // two properties.
            Assert.All(history.Model.GetEntityTypes(), e => Assert.NotNull(e.FindPrimaryKey()));
            Assert.Equal(2, history.Model.FindEntityType(typeof(TblSupportedDataSetFormat))!.FindPrimaryKey()!.Properties.Count);
            Assert.Equal(7, zenvotro.Model.GetEntityTypes().Count());
        }

        [Fact]
        public void VersionContextReadsTheVersionRowFromTheSettingsDatabase()
        {
            var setting = Environment.GetEnvironmentVariable("VALVUEDB_CONNECTION");
            // The contexts read VALVUEDB_CONNECTION themselves, so the test swaps in a copy naming
            // a new database. The finally block restores the original setting.
            var own = new NpgsqlConnectionStringBuilder(setting) { Database = "hdm_test_" + Guid.NewGuid().ToString("N") };
            Environment.SetEnvironmentVariable("VALVUEDB_CONNECTION", own.ConnectionString);
            try
            {
                using (var create = new PgsqlFfsviContextVersion())
                {
                    create.Database.EnsureCreated();
                    // ExecuteSql turns the interpolated value into a parameter instead of splicing
                    // it into the SQL text.
                    create.Database.ExecuteSql($"INSERT INTO \"tblValVueVersion\" (\"Version\") VALUES ({"3.2.1"})");
                }

                using var read = new PgsqlFfsviContextVersion();
                Assert.Equal("3.2.1", read.TblValVueVersions.Single().Version);
            }
            finally
            {
                // A fresh context drops the database even when an assertion has failed.
                using (var drop = new PgsqlFfsviContextVersion())
                    drop.Database.EnsureDeleted();
                Environment.SetEnvironmentVariable("VALVUEDB_CONNECTION", setting);
            }
        }
    }
}
