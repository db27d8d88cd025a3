using System;
using System.IO;
using Npgsql;

namespace SydaRioFdtContainerDbAdapter.Tests
{
    /// <summary>
    /// The tables of sql/Fdt2Schema.sql in the PostgreSQL database named by VALVUEDB_CONNECTION;
    /// the storage tests of 007 and 008 compile this file too.
    /// </summary>
    internal static class Fdt2Schema
    {
        public static void Create()
        {
            using (var connection = new NpgsqlConnection(Environment.GetEnvironmentVariable("VALVUEDB_CONNECTION")))
            using (var command = new NpgsqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", "Fdt2Schema.sql")), connection))
            {
                connection.Open();
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (PostgresException e) when (e.SqlState == "23505" || e.SqlState == "42P07")
                {
                    // Another test run created the tables at the same moment.
                }
            }
        }
    }
}
