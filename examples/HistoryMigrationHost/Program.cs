/*
 * Runs a check of the migration mapping and then of the PostgreSQL version context. Four SQL
 * Server model rows are built in memory, each is mapped to its PostgreSQL counterpart with one
 * IMapper, and its fields are printed; only after that is the database touched. The exit code
 * reflects only the database step: 0 when the version rows were listed, and 1 when any exception
 * escaped that step, after its cause chain is printed. A mapping failure happens before the try
 * block, so it is not caught here and ends the process as an unhandled exception.
 */
using System;
using System.Linq;
using AutoMapper;
using HistoryDataMigration;
using HistoryDataMigration.PgsqlModels;
using PgsqlModels = HistoryDataMigration.PgsqlModels;
using SqlModels = HistoryDataMigration.SqlModels;

namespace HistoryMigrationHost
{
    /// <summary>
    /// The migration host's part: maps a few SQL Server model rows to their PostgreSQL models with
    /// 009's MappingProfile and prints them, then reads the version row through
    /// PgsqlFfsviContextVersion from the database VALVUEDB_CONNECTION names.
    /// </summary>
    internal static class Program
    {
        private static int Main()
        {
            // One mapper serves all four maps below. If the profile lacks a type map for any of
            // these pairs, AutoMapper throws at that Map call.
            var mapper = new MapperConfiguration(cfg => cfg.AddProfile<MappingProfile>()).CreateMapper();

            // Fixed ids keep the printout the same from run to run. projectId feeds only the first
            // project row.
            var projectId = Guid.Parse("6f9619ff-8b86-d011-b42d-00cf4fc964ff");
            var nodeId = Guid.Parse("0e984725-c51c-4bf4-9960-e1c80e27aba0");
            var dataIndex = Guid.Parse("a1b2c3d4-e5f6-4a7b-8c9d-0e1f2a3b4c5d");

            var account = mapper.Map<PgsqlModels.TblUserAccount>(new SqlModels.TblUserAccount
            {
                UserId = 7, UserName = "operator", Enabled = true, Comments = "shift A", RoleId = 2, AuthenticationMode = 1
            });
            Console.WriteLine("TblUserAccount: UserId={0} UserName={1} Enabled={2} Comments={3} RoleId={4} AuthenticationMode={5}",
                account.UserId, account.UserName, account.Enabled, account.Comments, account.RoleId, account.AuthenticationMode);

            // The second row's null ProjectId shows what the profile makes of a missing id. If it
            // stays null, the print below writes (null) in its place.
            foreach (var row in new[]
            {
                new SqlModels.TblFdt2ProjectTable { Id = 4, ProjectName = "Plant A", ProjectId = projectId },
                new SqlModels.TblFdt2ProjectTable { Id = 5, ProjectName = "Plant B", ProjectId = null }
            })
            {
                var project = mapper.Map<PgsqlModels.TblFdt2ProjectTable>(row);
                Console.WriteLine("TblFdt2ProjectTable: Id={0} ProjectName={1} ProjectId={2}",
                    project.Id, project.ProjectName, project.ProjectId ?? "(null)");
            }

            // ProjectId 4 is the Id of the Plant A row above, so the printed rows describe one
            // project, one node and one data item together.
            var topology = mapper.Map<PgsqlModels.TblFdt2TopologyTable>(new SqlModels.TblFdt2TopologyTable
            {
                NodeId = nodeId, DataIndex = dataIndex, ProjectId = 4
            });
            Console.WriteLine("TblFdt2TopologyTable: NodeId={0} DataIndex={1} ProjectId={2}",
                topology.NodeId, topology.DataIndex, topology.ProjectId);

            // The XML row takes dataIndex as its Id and nodeId as its PrimaryKey, the same ids the
            // topology row carries as DataIndex and NodeId.
            var xml = mapper.Map<PgsqlModels.TblFdt2XmlDatum>(new SqlModels.TblFdt2XmlDatum
            {
                Id = dataIndex, PrimaryKey = nodeId, Index = 0, Data = "<Topology/>"
            });
            Console.WriteLine("TblFdt2XmlDatum: Id={0} PrimaryKey={1} Index={2} Data={3}",
                xml.Id, xml.PrimaryKey, xml.Index, xml.Data);

            // The database is reached only inside this try, after all mapping output, so the
            // mapping lines are printed even when no server answers.
            try
            {
                // The using declaration disposes the context when the try block is left, whether
                // by the return or by an exception.
                using var context = new PgsqlFfsviContextVersion();
                // ToList runs the query at once and inside the try, so connection and query errors
                // both land in the catch below.
                foreach (var version in context.TblValVueVersions.ToList())
                {
                    Console.WriteLine("TblValVueVersion (tblValVueVersion): Version={0}", version.Version);
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine("version read failed:");
                // Walks the InnerException chain from the outermost exception inward, because the
                // message that names the actual cause may sit on an inner exception.
                for (Exception? cause = e; cause != null; cause = cause.InnerException)
                {
                    // Splitting on '\n' and trimming '\r' keeps only the first line of a message
                    // for both LF and CRLF line ends.
                    Console.WriteLine("  {0}: {1}", cause.GetType().FullName, cause.Message.Split('\n')[0].TrimEnd('\r'));
                }
                return 1;
            }
        }
    }
}
