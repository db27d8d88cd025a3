using System;
using System.IO;
using System.Linq;
using Fdt.Dtm;
using GaltaVia.FrameFccExtension;
using GaltaVia.FrameFccExtension.Impl;
using GaltaVia.FrameInterface;
using GaltaVia.FrameShellApplication;
using GaltaVia.FrameUtil;
using Npgsql;
using OEMFDTContainer.Runtime;
using SydaRio.FdtContainer.DbAdapter;
using Xunit;

namespace GaltaViaFrameFccExtension.Tests
{
    /// <summary>
    /// The add-in started on the runtime stand-in with a new project in the PostgreSQL project
    /// database named by VALVUEDB_CONNECTION.
    /// </summary>
    public class TopologyServiceTests : IDisposable
    {
        private readonly string _projectName = "Topology " + Guid.NewGuid();
        private readonly ExceptionManager _exceptionManager = new ExceptionManager();
        private readonly FDTService _fdtService = new FDTService();

        public TopologyServiceTests()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            OptionManager.GetInstance().ConnectionString = Environment.GetEnvironmentVariable("VALVUEDB_CONNECTION");
            using (var connection = new NpgsqlConnection(OptionManager.GetInstance().ConnectionString))
            using (var command = new NpgsqlCommand(File.ReadAllText(Path.Combine("sql", "Fdt2Schema.sql")), connection))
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
            var container = new ContainerService();
            container.Register<IResourceService>(new ResourceService());
            container.Register<IExceptionManager>(_exceptionManager);
            container.Register<ISecurityService>(new SecurityService(new SecurityUser { UserName = "engineer" }, new SecurityRole { RoleEnum = 3, RoleName = "Planning" }));
            _fdtService.Initialize(container);
            _fdtService.StartRuntime();
            _fdtService.CreateProject(_projectName);
        }

        public void Dispose()
        {
            var database = (DBAdapter2)_fdtService.Environment.Database;
            _fdtService.ProjectService.DisposeRequest(true);
            database.DeleteProjectRecord(_projectName);
            database.Dispose();
        }

        private IDTMItem AddDtm(string name, DtmCategory category)
        {
            var typeInfo = new Fdt12xTypeInfoProvider { Name = name, DTMType = category, DtmProgId = name + ".DTM", XmlDeviceTypeInfo = "<DtmDeviceType />" };
            return ((DTMListService)_fdtService.ProjectService.DTMListService).AddDTM(typeInfo);
        }

        [Fact]
        public void DtmsAreAddedMovedAndRemoved()
        {
            ITopologyService topology = _fdtService.ProjectService.TopologyService;
            IDTMItem network1 = AddDtm("HART Communication", DtmCategory.Communication);
            IDTMItem network2 = AddDtm("HART Multiplexer", DtmCategory.Gateway);
            IDTMItem positioner = AddDtm("Positioner", DtmCategory.Device);

            Assert.NotNull(topology.AddDTM(network1, null, null, true));
            Assert.NotNull(topology.AddDTM(network2, null, null, true));
            Assert.NotNull(topology.AddDTM(positioner, network1.DTMID, "COM1", true));
            Assert.Equal(network1.DTMID, positioner.ParentDTM.DTMID);

            Assert.True(topology.MoveDTM(positioner.DTMID, network1.DTMID, network2.DTMID, "CH2", true));
            Assert.Equal(network2.DTMID, positioner.TopologyNode.ParentNodes[0].NodeID);
            Assert.Equal("CH2", positioner.TopologyNode.GetCommChannelID(network2.DTMID));
            Assert.Equal(0, topology.AllNodes[network1.DTMID].ChildNodes.Count());

            Assert.True(topology.RemoveDTMFromTopo(positioner, network2.DTMID, true));
            Assert.False(topology.AllNodes.Contains(positioner.DTMID));
            Assert.Equal(2, topology.RootNodes.Count());
            Assert.Empty(_exceptionManager.Reported);
        }

        [Fact]
        public void RefusedAddIsReportedAgainstTheParentAndRefusedMoveAgainstTheMovedDtm()
        {
            ITopologyService topology = _fdtService.ProjectService.TopologyService;
            IDTMItem network = AddDtm("HART Communication", DtmCategory.Communication);
            IDTMItem positioner = AddDtm("Positioner", DtmCategory.Device);
            IDTMItem transmitter = AddDtm("Transmitter", DtmCategory.Device);
            topology.AddDTM(network, null, null, true);
            topology.AddDTM(positioner, network.DTMID, "COM1", true);

            Assert.Null(topology.AddDTM(transmitter, positioner.DTMID, "COM1", true));
            Assert.Null(transmitter.TopologyNode);
            Assert.False(topology.MoveDTM(network.DTMID, null, positioner.DTMID, "COM1", false));

            Assert.Equal(2, _exceptionManager.Reported.Count);
            Assert.StartsWith(positioner.ToString(), _exceptionManager.Reported[0]);
            Assert.StartsWith(network.ToString(), _exceptionManager.Reported[1]);
        }
    }
}
