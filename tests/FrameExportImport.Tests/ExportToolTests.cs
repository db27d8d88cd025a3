using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Fdt.Dtm;
using Fdt.Frame.ImportExport;
using GaltaVia.FrameFccExtension;
using GaltaVia.FrameFccExtension.Impl;
using GaltaVia.FrameInterface;
using GaltaVia.FrameShellApplication;
using GaltaVia.FrameShellApplication.Util;
using Npgsql;
using OEMFDTContainer.Runtime;
using SydaRio.FdtContainer.DbAdapter;
using Xunit;

namespace FrameExportImport.Tests
{
    /// <summary>
    /// The export tool run as users run it, with an argument, on a project with DTMs stored in the
    /// PostgreSQL project database named by VALVUEDB_CONNECTION.
    /// </summary>
    public class ExportToolTests : IDisposable
    {
        private readonly string _projectName = "Export " + Guid.NewGuid();
        private readonly FDTService _fdtService = new FDTService();

        public ExportToolTests()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            using (var connection = new NpgsqlConnection(Environment.GetEnvironmentVariable("VALVUEDB_CONNECTION")))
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
            container.Register<IExceptionManager>(new ExceptionManager());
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
        public void ExportWithAnArgumentWritesTheOpenProjectsTopology()
        {
            ITopologyService topology = _fdtService.ProjectService.TopologyService;
            IDTMItem network = AddDtm("HART Communication", DtmCategory.Communication);
            IDTMItem positioner = AddDtm("Positioner", DtmCategory.Device);
            topology.AddDTM(network, null, null, true);
            topology.AddDTM(positioner, network.DTMID, "COM1", true);
            _fdtService.SaveFDTProject();
            _fdtService.ProjectService.DisposeRequest(true);

            // The tool opens the project its configuration names.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FrameExportImport.exe");
            XDocument config = XDocument.Load(exe + ".config");
            config.Descendants("add").Single(e => (string)e.Attribute("key") == "ProjectName").SetAttributeValue("value", _projectName);
            config.Save(exe + ".config");
            string exportFile = Path.Combine(Path.GetTempPath(), "ValVue3ProjectXml", "ValVue3ProjectXml_3_60_3.xml");
            File.Delete(exportFile);

            bool mono = Type.GetType("Mono.Runtime") != null;
            using (Process tool = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" x" : "x") { UseShellExecute = false }))
            {
                Assert.True(tool.WaitForExit(120000));
                Assert.Equal(0, tool.ExitCode);
            }

            TopologyImportExport exported = ImportExportSerializer.LoadImportData(exportFile);
            Assert.Equal(_projectName, exported.SourceInfo.Id);
            var gateway = (Fdt1DtmNode)exported.DtmNodes.Single();
            Assert.Equal(new Guid(network.DTMID), gateway.DtmSystemTag);
            CommunicationChannelNode channel = gateway.ChannelNodes.Single();
            Assert.Equal("COM1", channel.Id);
            Assert.Equal(new Guid(positioner.DTMID), channel.ChildDtmNodes.Single().DtmSystemTag);
        }
    }
}
